namespace Torvonix.Foundation.BusinessObjects
{
    /// <summary>
    /// One state of a state model.
    /// </summary>
    public class StateModelState
    {
        public string Name { get; set; }
    }
}
