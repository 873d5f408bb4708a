namespace Torvonix.Core.Business.Controls.PageObjects.Components.WizardExport.Steps
{
    using Torvonix.Core.PageObjects;

    /// <summary>
    /// This is the DatagridEntity object.
    /// </summary>
    public class DatagridEntity : BasePageObject
    {
        /// <summary>
        /// Gets the CSS Selector of the datagridEntity page.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-wizardExport-datagrid-entity";
            }
        }

        /// <summary>
        /// Gets the DatagridEntity's EntityQueryList.
        /// </summary>
        public EntityQueryList EntityQueryList
        {
            // Not cached; each access creates a new page object.
            get { return this.CreatePageObject<EntityQueryList>(); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatagridEntity"/> class.
        /// </summary>
        /// <param name="context">Page context for the page object.</param>
        public DatagridEntity(PageContext context)
            : base(context)
        {
        }
    }
}
