using Torvonix.Foundation.Common.Base;

namespace Torvonix.Foundation.BusinessObjects.GenericTables
{
    /// <summary>
    /// A generic table.
    /// </summary>
    public class GenericTable : CoreBase
    {
        public string Name { get; set; }
    }
}
