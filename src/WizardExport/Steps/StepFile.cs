namespace Torvonix.Core.Business.Controls.PageObjects.Components.WizardExport.Steps
{
    using Torvonix.Core.Controls.PageObjects.Components;
    using Torvonix.Core.PageObjects;
    using OpenQA.Selenium;

    /// <summary>
    /// This is the stepFile object.
    /// </summary>
    public class StepFile : BasePageObject
    {
        /// <summary>
        /// Gets the CSS Selector of the stepFile page.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-wizardExport-file-step";
            }
        }

        /// <summary>
        /// Gets the StepFile's baseWidget.
        /// </summary>
        public BaseWidget BaseWidget
        {
            // Not cached; each access creates a new page object.
            get { return this.CreatePageObject<BaseWidget>(); }
        }

        /// <summary>
        /// Gets the StepFile's propertyContainer.
        /// </summary>
        public PropertyContainer PropertyContainer
        {
            get { return this.CreatePageObject<PropertyContainer>(); }
        }

        /// <summary>
        /// Gets the StepFile's fileName.
        /// </summary>
        public PropertyEditor<string> FileName
        {
            get
            {
                // Matches the editor as any descendant of the file and browse row, not only a
                // direct child.
                var selector = string.Format("div.file-and-browse-row {0}", PropertyEditor<string>.Selector);
                return this.CreatePageObject<PropertyEditor<string>>(By.CssSelector(selector));
            }
        }

        /// <summary>
        /// Gets the StepFile's compressFile.
        /// </summary>
        public PropertyEditor<bool> CompressFile
        {
            // Looks up the boolean editor with index 1 and the default wait mode, so it depends on
            // the editor's position on the page.
            get { return this.CreatePageObject<PropertyEditor<bool>>(default(WaitMode), 1); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StepFile"/> class.
        /// </summary>
        /// <param name="context">Page context for the page object.</param>
        public StepFile(PageContext context)
            : base(context)
        {
        }
    }
}
