namespace Torvonix.Core.Business.Controls.PageObjects.Components.WizardExport.Steps
{
    using Torvonix.Core.Controls.PageObjects.Components;
    using Torvonix.Core.PageObjects;

    /// <summary>
    /// This is the StepSelectItems object.
    /// </summary>
    public class StepSelectItems : BasePageObject
    {
        /// <summary>
        /// Gets the CSS Selector of the StepSelectItems page.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-wizardExport-select-items-step";
            }
        }

        /// <summary>
        /// Gets the selectItemsStep's searchBox.
        /// </summary>
        public SearchBox SearchBox
        {
            // Not cached; each access creates a new page object.
            get { return this.CreatePageObject<SearchBox>(); }
        }

        /// <summary>
        /// Gets the selectItemsStep Datagrid Wrapper.
        /// </summary>
        public DatagridWrapper DatagridWrapper
        {
            // Each access creates a new wrapper, so the grid lookup reflects the current DOM.
            get { return this.CreatePageObject<DatagridWrapper>(); }
        }

        /// <summary>
        /// Gets the selectItemsStep ColumnView.
        /// </summary>
        public ColumnView ColumnView
        {
            get { return this.CreatePageObject<ColumnView>(); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StepSelectItems"/> class.
        /// </summary>
        /// <param name="context">Page context for the page object.</param>
        public StepSelectItems(PageContext context)
            : base(context)
        {
        }
    }
}
