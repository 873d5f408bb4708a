using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Dropdown: a toggle button opening a menu (ul.dropdown-menu) of options.
    /// </summary>
    public class DropDown : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-dropdown";

        private const string OPTIONS_CSS_SELECTOR = "ul.dropdown-menu li";

        public int NumberOfOptions => RootElement.FindElements(By.CssSelector(OPTIONS_CSS_SELECTOR)).Count;

        public DropDown(PageContext context) : base(context) { }

        /// <summary>
        /// Selects the option at the given position.
        /// </summary>
        public void Select(int index)
        {
            Open();
            Click(RootElement.FindElements(By.CssSelector(OPTIONS_CSS_SELECTOR))[index]);
        }

        /// <summary>
        /// Opens the menu and clicks the element found from the dropdown's root.
        /// </summary>
        public void Select(By by)
        {
            Open();
            Click(WaitFor(by));
        }

        private void Open()
        {
            if (!WaitFor(By.CssSelector("ul.dropdown-menu")).Displayed)
            {
                Click(By.CssSelector(".dropdown-toggle"));
            }
        }
    }
}
