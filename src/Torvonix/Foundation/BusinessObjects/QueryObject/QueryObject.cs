using Torvonix.Foundation.Common.Base;

namespace Torvonix.Foundation.BusinessObjects.QueryObject
{
    /// <summary>
    /// A query object.
    /// </summary>
    public class QueryObject : CoreBase
    {
        public string Name { get; set; }
    }
}
