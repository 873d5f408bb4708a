using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the Core BusinessDropdown
    /// </summary>
    public class BusinessDropdown : DropDown
    {
        /// <summary>
        /// Gets the selector for this component
        /// </summary>
        public new static string Selector => "torvonix-core-business-controls-lookupDropdown";
        /// <summary>
        /// Gets the dropdown component
        /// </summary>
        protected DropDown Dropdown { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="context">The context used to load this page object</param>
        public BusinessDropdown(PageContext context) : base(context)
        {
            Dropdown = CreatePageObject<DropDown>();
            // The constructor blocks until the lookup dropdown element is present, or the wait
            // times out.
            WaitForDataToLoad();
        }

        /// <summary>
        /// Waits for the business dropdown data to load
        /// </summary>
        public void WaitForDataToLoad()
        {
            // WebDriverWait ignores NotFoundException by default, so polling continues while
            // FindElement throws; after DefaultTimeout it throws WebDriverTimeoutException.
            new WebDriverWait(Driver, DefaultTimeout).Until(_ =>
            {
                // The element must carry both this tag and the lookupDropdown class under the
                // root.
                return RootElement.FindElement(By.CssSelector("torvonix-core-controls-dropdown.torvonix-core-business-controls-lookupDropdown"));
            });
        }
    }
}
