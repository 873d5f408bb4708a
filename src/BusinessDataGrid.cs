using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the Core BusinessDataGrid
    /// </summary>
    public class BusinessDataGrid : BasePageObject
    {
        /// <summary>
        /// Gets the selector for this component
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-dataGrid";

        /// <summary>
        /// Gets the DataGrid component
        /// </summary>
        public DataGrid DataGrid => CreatePageObject<DataGrid>();

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="context"></param>
        public BusinessDataGrid(PageContext context) : base(context)
        {
        }
    }
}
