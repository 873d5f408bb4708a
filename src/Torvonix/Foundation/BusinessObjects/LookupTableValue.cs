using Torvonix.Foundation.Common.Base;

namespace Torvonix.Foundation.BusinessObjects
{
    /// <summary>
    /// One value of a lookup table; a CoreBase, since a Navigation can link to it.
    /// </summary>
    public class LookupTableValue : CoreBase
    {
        public string Value { get; set; }
    }
}
