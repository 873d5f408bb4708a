using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Class representing a BusinessComboBox present on screen
    /// </summary>
    public class BusinessComboBox : ComboBox
    {
        /// <summary>
        /// business combo box custom element name
        /// </summary>
        public new static string Selector => "torvonix-core-business-controls-combobox";
        /// <summary>
        /// Id if present on DOM, it represents the underlying id in the database where the entity's item is stored
        /// </summary>
        public override string Id => RootElement.FindElement(By.CssSelector(ComboBox.Selector)).GetAttribute("data-id");

        /// <summary>
        /// Returns a simpler combobox that is underlying
        /// </summary>
        protected ComboBox ComboBox { get; set; }

        /// <summary>
        /// Basic constructor for the business combo box page object.
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public BusinessComboBox(PageContext context) : base(context)
        {
            // The inner combobox and the data wait run in the constructor, so creating this object
            // blocks until loading ends or the timeout throws.
            ComboBox = CreatePageObject<ComboBox>();
            WaitForDataToLoad();
        }

        /// <summary>
        /// waits for data to be loaded in the combobox (reusable method)
        /// </summary>
        public void WaitForDataToLoad()
        {
            WebDriverWait wait = new WebDriverWait(Driver, DefaultTimeout);
            // FindElement throws until the hidden indicator exists, and WebDriverWait ignores
            // NotFoundException by default, so polling continues until the indicator is hidden.
            wait.Until(_ => RootElement.FindElement(By.CssSelector(".progress-indicator.hidden")));
        }
    }
}
