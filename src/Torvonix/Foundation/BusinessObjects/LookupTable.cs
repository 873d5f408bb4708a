using Torvonix.Foundation.Common.Base;

namespace Torvonix.Foundation.BusinessObjects
{
    /// <summary>
    /// A lookup table.
    /// </summary>
    public class LookupTable : CoreBase
    {
        public string Name { get; set; }
    }
}
