/*
 * Tells whether the result-message popover holds any error. HasErrors counts elements under its
 * root that carry both the result-message and error classes, and is true from one upward.
 */
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Popover listing the messages of a result.
    /// </summary>
    public class PopOverResultMessage : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-popover-result-message";

        public PopOverResultMessage(PageContext context) : base(context) { }

        public bool HasErrors()
        {
            return RootElement.FindElements(By.CssSelector(".result-message.error")).Count > 0;
        }
    }
}
