using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Class representing a DialogValidateCredentials page object.
    /// </summary>
    public class DialogValidateCredentials : BasePageObject
    {
        /// <summary>
        /// Gets the dialog component.
        /// </summary>
        public Dialog Dialog { get; set; }

        /// <summary>
        /// Gets the auth component.
        /// </summary>
        public Auth Auth { get; set; }

        /// <summary>
        /// dialog validate credentials custom element name
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-dialogvalidatecredentials";

        /// <summary>
        /// Basic constructor for dialog validate credentials
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public DialogValidateCredentials(PageContext context) : base(context)
        {
            // Both components are looked up only under this dialog's root.
            Dialog = CreatePageObject<Dialog>(Dialog.Selector, RootElement);
            Auth = CreatePageObject<Auth>(Auth.Selector, RootElement);
        }

        /// <summary>
        /// Clicks sign in button.
        /// </summary>
        /// <returns>True if sign in is successful.</returns>
        public bool SignIn()
        {
            // The result is decided by whether the dialog closes, not by the click itself.
            Dialog.ClickButtonById("sign");

            try
            {
                var wait = new WebDriverWait(Driver, TimeSpan.FromSeconds(5));
                // Sign-in counts as successful only if every dialog element is hidden within five
                // seconds; a dialog that stays open, for example on rejected credentials, returns
                // false.
                wait.Until(ExpectedConditions.InvisibilityOfElementLocated(By.CssSelector(Dialog.Selector)));

                return true;
            }
            catch (WebDriverTimeoutException)
            {
                return false;
            }            
        }
    }
}
