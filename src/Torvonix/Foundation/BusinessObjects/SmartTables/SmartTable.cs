using Torvonix.Foundation.Common.Base;

namespace Torvonix.Foundation.BusinessObjects.SmartTables
{
    /// <summary>
    /// A smart table.
    /// </summary>
    public class SmartTable : CoreBase
    {
        public string Name { get; set; }
    }
}
