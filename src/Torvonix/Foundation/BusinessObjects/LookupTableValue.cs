namespace Torvonix.Foundation.BusinessObjects
{
    /// <summary>
    /// One value of a lookup table.
    /// </summary>
    public class LookupTableValue
    {
        public string Value { get; set; }
    }
}
