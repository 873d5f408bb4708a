namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    using Torvonix.Core.Controls.PageObjects.Components;
    using Torvonix.Core.PageObjects;

    /// <summary>
    /// Object that holds a set of selectors and methods to interact with the UI for creating entities via wizard.
    /// </summary>
    public class WizardEditAttributes : BasePageObject
    {
        /// <summary>
        /// Gets the CSS Selector of the WizardEditAttributes page.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-wizardEditAttributes";
            }
        }

        /// <summary>
        /// Gets the WizardEditAttributes' ExecutionView.
        /// </summary>
        private ExecutionView ExecutionView
        {
            // A new ExecutionView is created on every access; nothing is cached between calls.
            get { return this.CreatePageObject<ExecutionView>(); }
        }

        /// <summary>
        /// Gets the WizardEditAttributes's Definition Attributes Edit component.
        /// </summary>
        public EntityAttributesEdit DefinitionAttributes
        {
            get { return this.CreatePageObject<EntityAttributesEdit>("[data-tag='definition-attributes']"); }
        }

        /// <summary>
        /// Gets the WizardEditAttributes's Version Attributes Edit component.
        /// </summary>
        public EntityAttributesEdit VersionAttributes
        {
            get { return this.CreatePageObject<EntityAttributesEdit>("[data-tag='version-attributes']"); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardEditAttributes"/> class.
        /// </summary>
        /// <param name="context">Page context for the page object.</param>
        public WizardEditAttributes(PageContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Retrieves the number of tabs in the WizardEditAttributes.
        /// </summary>
        /// <returns>The number of tabs.</returns>
        public int TabsCount()
        {
            // Counts the tab list items of a freshly created execution view.
            return this.ExecutionView.TabsList.Items.Count;
        }

        /// <summary>
        /// Selects a tab from the WizardEditAttributes.
        /// </summary>
        /// <param name="tab">The tab to be selected.</param>
        public void SelectTab(WizardEditAttributesTab tab)
        {
            // The enum value is used as the tab index, so Definition must stay 0 and Version 1 to
            // match the tab order.
            this.ExecutionView.TabsList.SelectByIndex((int)tab);
        }

        /// <summary>
        /// Saves and closes execution.
        /// </summary>
        public void SaveAndClose()
        {
            // Save and close is driven by the Edit button of the execution view.
            this.ExecutionView.ClickButton(ButtonType.Edit);
        }
    }

    /// <summary>
    /// Describes the tab that we are editing in wizard edit attributes.
    /// </summary>
    public enum WizardEditAttributesTab
    {
        /// <summary>
        /// The definition attributes tab.
        /// </summary>
        Definition = 0,

        /// <summary>
        /// The version attributes tab.
        /// </summary>
        Version = 1
    }
}
