namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    using Torvonix.Core.Controls.PageObjects.Components;
    using Torvonix.Core.PageObjects;
    using Torvonix.Foundation.Security;
    using OpenQA.Selenium;

    /// <summary>
    /// This is the wizardSaveLayout object.
    /// </summary>
    public class WizardSaveLayout : BasePageObject
    {
        /// <summary>
        /// Gets the CSS Selector of the wizardSaveLayout page.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-wizardSaveLayout";
            }
        }

        /// <summary>
        /// Gets the wizardSaveLayout's wizard.
        /// </summary>
        public Wizard Wizard
        {
            // Not cached; each access creates a new Wizard page object.
            get { return this.CreatePageObject<Wizard>(); }
        }

        /// <summary>
        /// Gets the options page object for changing layout options.
        /// </summary>
        public SelectExpanded Options
        {
            // Looked up under this root element on every access.
            get { return this.CreatePageObject<SelectExpanded>(SelectExpanded.Selector, this.RootElement); }
        }

        /// <summary>
        /// Gets the context user dropdown.
        /// </summary>
        public FindStatic<User> ContextUser
        {
            get
            {
                // Looked up under this root element on every access; not cached.
                return this.CreatePageObject<FindStatic<User>>(FindStatic<User>.Selector, this.RootElement);
            }
        }

        /// <summary>
        /// Gets the roles dropdown.
        /// </summary>
        public RolesComboBox ContextRole
        {
            get
            {
                return this.CreatePageObject<RolesComboBox>(RolesComboBox.Selector, this.RootElement);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardSaveLayout"/> class.
        /// </summary>
        /// <param name="context">Page context for the page object.</param>
        public WizardSaveLayout(PageContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Clicks the element to expand or hide the advanced options of context user and context role.
        /// </summary>
        public void ExpandOrHideAdvancedOptions()
        {
            // Waits for the toggle before clicking; each call flips the advanced options between
            // shown and hidden.
            var element = this.WaitFor(By.CssSelector(@"div.advanced"));
            element.Click();
        }
    }
}
