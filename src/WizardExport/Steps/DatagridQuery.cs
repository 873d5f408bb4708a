namespace Torvonix.Core.Business.Controls.PageObjects.Components.WizardExport.Steps
{
    using Torvonix.Core.PageObjects;

    /// <summary>
    /// This is the datagridQuery object.
    /// </summary>
    public class DatagridQuery : BasePageObject
    {
        /// <summary>
        /// Gets the CSS Selector of the datagridQuery page.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-wizardExport-datagrid-query";
            }
        }

        /// <summary>
        /// Gets the DatagridQuery's businessDatagrid.
        /// </summary>
        public BusinessDataGrid BusinessDataGrid
        {
            // Not cached; each access creates a new page object.
            get { return this.CreatePageObject<BusinessDataGrid>(); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatagridQuery"/> class.
        /// </summary>
        /// <param name="context">Page context for the page object.</param>
        public DatagridQuery(PageContext context)
            : base(context)
        {
        }
    }
}
