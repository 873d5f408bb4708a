using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Execution view: a form with tabs and a footer of buttons marked by data-action; the client
    /// reports the result in a toast (torvonix-core-controls-toast with data-result).
    /// </summary>
    public class ExecutionView : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-execution-view";

        private const string TOAST_CSS_SELECTOR = "torvonix-core-controls-toast[data-result]";

        public TabsList TabsList => CreatePageObject<TabsList>();

        public ExecutionView(PageContext context) : base(context) { }

        /// <summary>
        /// Clicks the button and, when waitForResult is set, tells whether the result is the expected one.
        /// </summary>
        public virtual bool ClickButton(ButtonType buttonType = ButtonType.Finish, bool waitForResult = true, bool success = true, bool waitToToastDisappear = false, bool waitForLoading = true)
        {
            return ClickButtonExecution(buttonType, waitForLoading) && CheckClickResult(waitForResult, success, waitToToastDisappear, waitForLoading);
        }

        /// <summary>
        /// Clicks the button of the given type; false when it can't be clicked.
        /// </summary>
        public bool ClickButtonExecution(ButtonType buttonType, bool waitForLoading)
        {
            try
            {
                Click(WaitForClickable(By.CssSelector($"*[data-action='{buttonType.ToString().ToLowerInvariant()}']")));
            }
            catch (WebDriverException)
            {
                return false;
            }
            if (waitForLoading)
            {
                WaitForLoadingStop();
            }
            return true;
        }

        /// <summary>
        /// Waits for the result toast and tells whether it reports success as expected.
        /// </summary>
        public bool CheckClickResult(bool waitForResult, bool success, bool waitToToastDisappear, bool waitForLoading)
        {
            if (!waitForResult)
            {
                return true;
            }
            var toast = WaitFor(driver =>
            {
                var element = driver.FindElement(By.CssSelector(TOAST_CSS_SELECTOR));
                return element.Displayed ? element : null;
            });
            var succeeded = string.Equals(toast.GetAttribute("data-result"), Result.Success.ToString(), StringComparison.OrdinalIgnoreCase);
            if (waitToToastDisappear)
            {
                WaitFor(driver => driver.FindElements(By.CssSelector(TOAST_CSS_SELECTOR)).Count == 0 || !toast.Displayed);
            }
            if (waitForLoading)
            {
                WaitForLoadingStop();
            }
            return succeeded == success;
        }
    }
}
