using Torvonix.Foundation.Common.Base;

namespace Torvonix.Foundation.BusinessObjects
{
    /// <summary>
    /// A named business object.
    /// </summary>
    public class EntityBase : CoreBase
    {
        public string Name { get; set; }
    }
}
