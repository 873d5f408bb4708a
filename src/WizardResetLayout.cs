namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    using Torvonix.Core.Controls.PageObjects.Components;
    using Torvonix.Core.PageObjects;
    using OpenQA.Selenium;

    /// <summary>
    /// This is the wizardResetLayout object.
    /// </summary>
    public class WizardResetLayout : BasePageObject
    {
        /// <summary>
        /// Gets the CSS Selector of the wizardResetLayout page.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-wizardResetLayout";
            }
        }

        /// <summary>
        /// Gets the wizardResetLayout's wizard.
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
            // Scoped to this root element, so an options list elsewhere on the page is not
            // matched.
            get { return this.CreatePageObject<SelectExpanded>(SelectExpanded.Selector, this.RootElement); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardResetLayout"/> class.
        /// </summary>
        /// <param name="context">Page context for the page object.</param>
        public WizardResetLayout(PageContext context)
            : base(context)
        {
        }
    }
}
