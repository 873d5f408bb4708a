/*
 * Writes the username and password inputs and reads the username back, waiting for each input on
 * every access.
 */
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// User name and password fields.
    /// </summary>
    public class Auth : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-auth";

        public string Username
        {
            get { return WaitFor(By.CssSelector("input[name='username']")).GetAttribute("value"); }
            set { Type(By.CssSelector("input[name='username']"), value); }
        }

        /// <summary>
        /// Password only has a setter, so its typed value is never read back.
        /// </summary>
        public string Password
        {
            set { Type(By.CssSelector("input[type='password']"), value); }
        }

        public Auth(PageContext context) : base(context) { }

        /// <summary>
        /// Clearing before SendKeys makes the new text replace the field's old value instead of
        /// appending to it.
        /// </summary>
        private void Type(By by, string text)
        {
            var input = WaitFor(by);
            input.Clear();
            input.SendKeys(text);
        }
    }
}
