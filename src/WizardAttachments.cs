namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    using Torvonix.Core.Controls.PageObjects.Components;
    using Torvonix.Core.PageObjects;
    using OpenQA.Selenium;

    /// <summary>
    /// This is the WizardAttachments object.
    /// </summary>
    public class WizardAttachments : BasePageObject
    {
        /// <summary>
        /// The source radio page object.
        /// </summary>
        private Radio sourceRadio;

        /// <summary>
        /// The file property editor page object.
        /// </summary>
        private PropertyEditor<string> filePropertyEditor;

        /// <summary>
        /// The URL property editor page object.
        /// </summary>
        private PropertyEditor<string> urlPropertyEditor;

        /// <summary>
        /// The type combo box page object.
        /// </summary>
        private ComboBox typeComboBox;

        /// <summary>
        /// The description property editor page object.
        /// </summary>
        private PropertyEditor<string> descriptionPropertyEditor;

        /// <summary>
        /// Gets the CSS Selector of the Attachments Add page.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-wizardAttachments";
            }
        }

        /// <summary>
        /// Gets the wizardAttachments wizard.
        /// </summary>
        public Wizard Wizard
        {
            get { return this.CreatePageObject<Wizard>(); }
        }

        /// <summary>
        /// Gets or sets the source of the attachment.
        /// </summary>
        public WizardAttachmentSourceType Source
        {
            // Reads the radio value as text and parses it by enum name or number, so the radio
            // values must match WizardAttachmentSourceType.
            get { return (WizardAttachmentSourceType)System.Enum.Parse(typeof(WizardAttachmentSourceType), this.sourceRadio.Value.ToString()); }
            set
            {
                // Switching the radio changes which editor is shown, so the matching editor is
                // looked up again after the change.
                this.sourceRadio.Value = (int)value;
                if (value == WizardAttachmentSourceType.File)
                {
                    // Only the file editor is refreshed here; the URL editor keeps whatever it
                    // held before.
                    this.filePropertyEditor = this.CreatePageObject<PropertyEditor<string>>($"div.file-and-browse-row > {PropertyEditor<string>.Selector}");
                }
                else
                {
                    // Any value other than File looks up the URL editor.
                    this.urlPropertyEditor = this.CreatePageObject<PropertyEditor<string>>($"{PropertyEditor<string>.Selector}.urlSelector");
                }
            }
        }

        /// <summary>
        /// Gets or sets the path of the attachment that will be added.
        /// </summary>
        public string File
        {
            // Only set when the source is File at construction or was last set to File; otherwise
            // the field is null.
            get { return this.filePropertyEditor.Value; }
            set { this.filePropertyEditor.Value = value; }
        }

        /// <summary>
        /// Gets or sets the URL of the attachment that will be added.
        /// </summary>
        public string Url
        {
            // Only set when the source is Url at construction or was last set to Url; otherwise
            // the field is null.
            get { return this.urlPropertyEditor.Value; }
            set { this.urlPropertyEditor.Value = value; }
        }

        /// <summary>
        /// Gets or sets the type of the attachment that will be added.
        /// </summary>
        public string Type
        {
            get { return this.typeComboBox.Value; }
            set { this.typeComboBox.Set(value); }
        }

        /// <summary>
        /// Gets or sets the description of the attachment that will be added.
        /// </summary>
        public string Description
        {
            get { return this.descriptionPropertyEditor.Value; }
            set { this.descriptionPropertyEditor.Value = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardAttachments"/> class.
        /// </summary>
        /// <param name="context">Page context for the page object.</param>
        public WizardAttachments(PageContext context)
            : base(context)
        {
            // Waits for loading to stop before reading the radio, so the initial source is read
            // from a settled page.
            this.WaitForLoadingStop();

            // The radio must exist before Source is read just below, since the getter uses it.
            this.sourceRadio = this.CreatePageObject<Radio>();
            // Only the editor for the current source is created; the other stays null until Source
            // is set.
            if (this.Source == WizardAttachmentSourceType.File)
            {
                this.filePropertyEditor = this.CreatePageObject<PropertyEditor<string>>($"div.file-and-browse-row > {PropertyEditor<string>.Selector}");
            }
            else
            {
                this.urlPropertyEditor = this.CreatePageObject<PropertyEditor<string>>($"{PropertyEditor<string>.Selector}.urlSelector");
            }

            // Type and description editors are created once here and reused for every read and
            // write.
            this.typeComboBox = this.CreatePageObject<ComboBox>();
            this.descriptionPropertyEditor = this.CreatePageObject<PropertyEditor<string>>($"{PropertyEditor<string>.Selector}[data-label='Description']");
        }
    }

    /// <summary>
    /// Determines where the source of the addition.
    /// </summary>
    public enum WizardAttachmentSourceType
    {
        /// <summary>
        /// Source is a file.
        /// </summary>
        File = 0,

        /// <summary>
        /// Source is an URL.
        /// </summary>
        Url = 1
    }
}
