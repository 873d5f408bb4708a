namespace Torvonix.Core.Business.Controls.PageObjects.Components.WizardCreate.Steps
{
    using Torvonix.Core.Controls.PageObjects.Components;
    using Torvonix.Core.PageObjects;

    /// <summary>
    /// Represents the details page.
    /// </summary>
    public class Details : BasePageObject
    {
        /// <summary>
        /// The page object UI Type Property Editor.
        /// </summary>
        private PropertyEditor<string, ComboBox> propertyUIType;

        /// <summary>
        /// Gets the CSS Selector of the page.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-wizardcreate-steps-defaultdetailspage";
            }
        }

        /// <summary>
        /// Gets or sets the UI Type on Details page.
        /// </summary>
        public string UIType
        {
            // Reads through the editor captured in the constructor.
            get { return this.propertyUIType.Value; }
            set { this.propertyUIType.Value = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Details"/> class.
        /// </summary>
        /// <param name="context">Page context for the page object.</param>
        public Details(PageContext context)
            : base(context)
        {
            // Looks up the property editor with index 2 and the default wait mode, so the UI type
            // editor's position on the page must stay fixed.
            this.propertyUIType = this.CreatePageObject<PropertyEditor<string, ComboBox>>(default(WaitMode), 2);
        }
    }
}
