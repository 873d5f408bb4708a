namespace Torvonix.Core.Business.Controls.PageObjects.Components.WizardExport.Steps
{
    using Torvonix.Core.Controls.PageObjects.Components;
    using Torvonix.Core.PageObjects;
    using OpenQA.Selenium;

    /// <summary>
    /// This is the DatagridWrapper object.
    /// </summary>
    public class DatagridWrapper : BasePageObject
    {
        /// <summary>
        /// Gets the CSS Selector of the DatagridWrapper page.
        /// </summary>
        public static string Selector
        {
            get { return "torvonix-core-business-controls-wizardExport-datagrid-wrapper"; }
        }

        /// <summary>
        /// Gets the DatagridWrapper's DatagridEntity.
        /// </summary>
        public DatagridEntity DatagridEntity
        {
            get { return this.CreatePageObject<DatagridEntity>(); }
        }

        /// <summary>
        /// Gets the DatagridWrapper's DatagridQuery.
        /// </summary>
        public DatagridQuery DatagridQuery
        {
            get { return this.CreatePageObject<DatagridQuery>(); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatagridWrapper"/> class.
        /// </summary>
        /// <param name="context">Page context for the page object.</param>
        public DatagridWrapper(PageContext context)
            : base(context)
        {
        }

        /// <summary>
        /// This method return the datagrid inside
        /// </summary>
        /// <returns>DataGrid instance</returns>
        public DataGrid GetWrappedDatagrid()
        {
            // The entity grid is checked first; when both grids are in the DOM, the entity grid
            // wins.
            if (this.ElementExistsInDom(By.CssSelector(DatagridEntity.Selector)))
            {
                return this.DatagridEntity.EntityQueryList.BusinessDataGrid.DataGrid;
            }
            else if (this.ElementExistsInDom(By.CssSelector(DatagridQuery.Selector)))
            {
                // Reached only when the entity grid is absent and the query grid is present.
                return this.DatagridQuery.BusinessDataGrid.DataGrid;
            }

            // Returns null when neither grid is in the DOM, so callers must check for null.
            return null;
        }
    }
}
