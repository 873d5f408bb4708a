using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Button (.more-options-toggle) opening a menu of further options (li), known by their labels.
    /// </summary>
    public class MoreOptions : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-more-options";

        public MoreOptions(PageContext context) : base(context) { }

        /// <summary>
        /// Opens the menu and clicks the option whose text is the given label.
        /// </summary>
        public void Select(string label)
        {
            Click(By.CssSelector(".more-options-toggle"));
            Click(WaitForClickable(By.XPath($".//li[normalize-space(.)={EscapeXPathText(label)}]")));
        }
    }
}
