namespace Torvonix.Core.Business.Controls.PageObjects.Components.CreateEditStepGeneralDataDetails
{
    using Torvonix.Core.Controls.PageObjects.Components;
    using Torvonix.Core.PageObjects;
    using Torvonix.Foundation.BusinessObjects;
    using OpenQA.Selenium;

    /// <summary>
    /// This is the CreateEditStepGeneralDataDetails object.
    /// </summary>
    public class CreateEditStepGeneralDataDetails : BasePageObject
    {
        /// <summary>
        /// Gets the CSS Selector of the createEditStepGeneralDataDetails page.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-createEditStepGeneralDataDetails";
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateEditStepGeneralDataDetails"/> class.
        /// </summary>
        /// <param name="context">Page context for the page object.</param>
        public CreateEditStepGeneralDataDetails(PageContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Gets the createEditStepGeneralDataDetails's generalDataProperties.
        /// </summary>
        private EntityPropertiesEditor GeneralDataProperties
        {
            // Created on every access under this root, so each read and write looks up the editor
            // again.
            get { return this.CreatePageObject<EntityPropertiesEditor>(this.RootElement); }
        }

        /// <summary>
        /// Gets or sets the Name of the general data.
        /// </summary>
        public string Name
        {
            // Found by its data-name attribute; renaming the field on the page breaks both the
            // getter and the setter.
            get { return this.GeneralDataProperties.PropertiesEditor.GetValue<string>("[data-name='Name']"); }
            set { this.GeneralDataProperties.PropertiesEditor.SetValue<string>("[data-name='Name']", value); }
        }

        /// <summary>
        /// Gets a value indicating whether the Name of the general data is readonly/disabled.
        /// </summary>
        public bool NameIsReadonly
        {
            get
            {
                // Readonly means a viewer labelled 'Name' is present; looked up under this root at
                // once, with no wait.
                if (this.ElementExistsInDom(By.CssSelector($"{PropertyViewer<string>.Selector}[data-label='Name']")))
                {
                    return true;
                }

                // Returns false whenever no Name viewer is found, including when the page is still
                // loading.
                return false;
            }
        }

        /// <summary>
        /// Gets the ChangeSet.
        /// </summary>
        public ChangeSet ChangeSet
        {
            // Reads the change set from the viewer whose property name is ChangeSet.
            get { return this.CreatePageObject<EntityPropertyViewer<ChangeSet>>(By.CssSelector($"{EntityPropertyViewer<ChangeSet>.Selector}[data-propertyname='ChangeSet']")).Value; }
        }

        /// <summary>
        /// Gets a value indicating whether ChangeSet is visible.
        /// </summary>
        public bool IsChangeSetVisible
        {
            get
            {
                // Waits up to 5 seconds under this root before reporting false.
                return this.ElementExistsInDom(this.RootElement, By.CssSelector($"{EntityPropertyViewer<ChangeSet>.Selector}[data-propertyname='ChangeSet']"), System.TimeSpan.FromSeconds(5));
            }
        }

        /// <summary>
        /// Gets a value indicating whether Name is visible.
        /// </summary>
        public bool IsNameVisible
        {
            get
            {
                // Looks for an editable Name editor, not a viewer; waits up to 5 seconds.
                return this.ElementExistsInDom(this.RootElement, By.CssSelector($"{PropertyEditor<string>.Selector}[data-name='Name']"), System.TimeSpan.FromSeconds(5));
            }
        }

        /// <summary>
        /// Gets a value indicating whether Name is visible.
        /// </summary>
        public bool IsNamePropertyViewerVisible
        {
            get
            {
                // Looks for the read-only Name viewer by data-name; waits up to 5 seconds.
                return this.ElementExistsInDom(this.RootElement, By.CssSelector($"{PropertyViewer<string>.Selector}[data-name='Name']"), System.TimeSpan.FromSeconds(5));
            }
        }

        /// <summary>
        /// Gets or sets the Description of the general data.
        /// </summary>
        public string Description
        {
            get { return this.GeneralDataProperties.PropertiesEditor.GetValue<string>("[data-name='Description']"); }
            set { this.GeneralDataProperties.PropertiesEditor.SetValue<string>("[data-name='Description']", value); }
        }

        /// <summary>
        /// Gets a value indicating whether Description is visible.
        /// </summary>
        public bool IsDescriptionVisible
        {
            get
            {
                // Waits up to 5 seconds under this root before reporting false.
                return this.ElementExistsInDom(this.RootElement, By.CssSelector($"{PropertyEditor<string>.Selector}[data-name='Description']"), System.TimeSpan.FromSeconds(5));
            }
        }

        /// <summary>
        /// Gets or sets the Type of the general data.
        /// </summary>
        public LookupTableValue Type
        {
            get { return this.GeneralDataProperties.PropertiesEditor.GetValue<LookupTableValue>("[data-name='Type']"); }
            set { this.GeneralDataProperties.PropertiesEditor.SetValue<LookupTableValue>("[data-name='Type']", value); }
        }

        /// <summary>
        /// Gets a value indicating whether Type is visible.
        /// </summary>
        public bool IsTypeVisible
        {
            get
            {
                // Waits up to 5 seconds under this root before reporting false.
                return this.ElementExistsInDom(this.RootElement, By.CssSelector($"{PropertyEditor<LookupTableValue>.Selector}[data-name='Type']"), System.TimeSpan.FromSeconds(5));
            }
        }

        /// <summary>
        /// Gets or sets the System State of the general data.
        /// </summary>
        public string SystemState
        {
            get { return this.GeneralDataProperties.PropertiesEditor.GetValue<string>("[data-name='System State']"); }
            // Set as text, while its visibility check uses the lookup-value editor selector.
            set { this.GeneralDataProperties.PropertiesEditor.SetValue<string>("[data-name='System State']", value); }
        }

        /// <summary>
        /// Gets a value indicating whether System State is visible.
        /// </summary>
        public bool IsSystemStateVisible
        {
            get
            {
                // Uses the lookup-value editor selector with the 'System State' data-name; waits
                // up to 5 seconds.
                return this.ElementExistsInDom(this.RootElement, By.CssSelector($"{PropertyEditor<LookupTableValue>.Selector}[data-name='System State']"), System.TimeSpan.FromSeconds(5));
            }
        }

        /// <summary>
        /// Gets the entity state model editor page object.
        /// </summary>
        public EntityStateModelEditor EntityStateModelEditor
        {
            // Looked up under this root element on every access.
            get { return this.CreatePageObject<EntityStateModelEditor>(Components.EntityStateModelEditor.Selector, this.RootElement); }
        }
    }
}
