namespace Torvonix.Core.Business.Controls.PageObjects.Components.WizardExport
{
    using Torvonix.Core.Business.Controls.PageObjects.Components.WizardExport.Steps;
    using Torvonix.Core.Controls.PageObjects.Components;
    using Torvonix.Core.PageObjects;
    using OpenQA.Selenium;

    /// <summary>
    /// This is the WizardExport object.
    /// </summary>
    public class WizardExport : Wizard
    {
        /// <summary>
        /// Gets the CSS selector of the wizardExport page.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-shell-wizardExport";
            }
        }

        /// <summary>
        /// Gets the WizardExport's wizard.
        /// </summary>
        public Wizard Wizard
        {
            // A new Wizard page object is created on each access, even though this class derives
            // from Wizard.
            get { return this.CreatePageObject<Wizard>(); }
        }

        /// <summary>
        /// Gets the StepSelectItems page object.
        /// </summary>
        public StepSelectItems StepSelectItems
        {
            get { return this.CreatePageObject<StepSelectItems>(); }
        }

        /// <summary>
        /// Gets the StepFile page object.
        /// </summary>
        public StepFile StepFile
        {
            get { return this.CreatePageObject<StepFile>(); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardExport"/> class.
        /// </summary>
        /// <param name="context">Page context for the page object.</param>
        public WizardExport(PageContext context)
            : base(context)
        {
        }

        /// <summary>
        /// It checks if we can select export items.
        /// </summary>
        /// <returns>True if we can select export items.</returns>
        public bool CanSelectExportItems()
        {
            // True only while the select items step is in the DOM of the wizard.
            return this.Wizard.ElementExistsInDom(By.CssSelector(StepSelectItems.Selector));
        }

        /// <summary>
        /// It checks if the panel bar is being shown.
        /// </summary>
        /// <returns>True if the panel bar is being shown.</returns>
        public bool IsPanelBarShown()
        {
            // True only while a panel bar is in the DOM of the wizard.
            return this.Wizard.ElementExistsInDom(By.CssSelector(PanelBar.Selector));
        }
    }
}
