using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// The entity clone wizard page object detail
    /// </summary>
    public class EntityCloneWizard : BasePageObject
    {
        /// <summary>
        /// Returns the selector
        /// </summary>
        public static new string Selector { get { return "torvonix-core-business-controls-wizard-clone-entity"; } }

        /// <summary>
        /// Get the column view of clone wizard
        /// </summary>
        public ColumnView ColumnView { get { return CreatePageObject<ColumnView>(); } }

        /// <summary>
        /// Get the PropertyEditor of the property Name
        /// </summary>
        public PropertyEditor<string> Name { get { return CreatePageObject<PropertyEditor<string>>("[data-label='Name']"); } }

        /// <summary>
        /// Get the PropertyEditor of the property Description
        /// </summary>
        public PropertyEditor<string> Description { get { return CreatePageObject<PropertyEditor<string>>(PropertyEditor<string>.Selector + "[data-label='Description']"); } }

        /// <summary>
        /// Gets the number of currently visible column view rows in this column view
        /// </summary>
        public int ColumnRowNumber { get { return RootElement.FindElements(By.CssSelector(ColumnViewRow.Selector)).Count; } }
        /// <summary>
        /// Gets whether this wizard displays an error message in the property editor form
        /// </summary>
        public bool ErrorMessageDisplayed { get { return CreatePageObject<PopOverResultMessage>().HasErrors(); } }

        /// <summary>
        /// Returns whether the navigation component with the given title exists in the wizard
        /// </summary>
        /// <param name="title">The title of the navigation component</param>
        public bool NavigationToEntityExists(string title)
        {
            // Backslashes and single quotes in the title are escaped for the CSS attribute selector.
            return ElementExistsInDom(By.CssSelector($"torvonix-core-controls-wizard-result .torvonix-core-business-controls-navigation-content[title='{title.Replace("\\", "\\\\").Replace("'", "\\'")}']"));
        }

        /// <summary>
        /// Constructor of EntityCloneWizard
        /// </summary>
        /// <param name="context">The page context</param>
        public EntityCloneWizard(PageContext context) : base(context)
        {

        }

        /// <summary>
        /// Function to press the Clone button 
        /// </summary>
        /// <returns>True if the button was clicked, false otherwise</returns>
        public bool ClickCloneButton()
        {
            // Any exception while clicking, such as a missing or disabled finish button, is turned
            // into a false return instead of being passed on.
            try
            {
                // click on the finish button of the wizard
                Click(By.CssSelector("button[data-action='finish']"));
            }
            catch
            {
                // if there is an error, the finish button could not be clicked
                return false;
            }

            // Waits for the clone to finish loading so the caller can check the result right after
            // a true return.
            WaitForLoadingStop();
            return true;
        }
    }
}
