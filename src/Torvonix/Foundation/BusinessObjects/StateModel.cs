namespace Torvonix.Foundation.BusinessObjects
{
    /// <summary>
    /// A state model.
    /// </summary>
    public class StateModel
    {
        public string Name { get; set; }
    }
}
