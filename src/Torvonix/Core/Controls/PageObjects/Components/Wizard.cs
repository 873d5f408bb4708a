using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System;
using System.Linq;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Wizard: steps (torvonix-core-controls-wizard-step with data-step) and a footer of buttons
    /// marked by data-action.
    /// </summary>
    public class Wizard : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-wizard";

        /// <summary>
        /// The data-step of the last step of a create/edit, after which Next leads to Finish.
        /// </summary>
        public string LastCreateEditStep { get; set; }

        public Wizard(PageContext context) : base(context) { }

        /// <summary>
        /// The step once it is displayed, or null when it is not within the given seconds.
        /// </summary>
        public IWebElement IsStepDisplayed(string step, int timeoutInSeconds)
        {
            try
            {
                return WaitFor(_ =>
                {
                    var element = RootElement.FindElement(By.CssSelector($"torvonix-core-controls-wizard-step[data-step='{step}']"));
                    return element.Displayed ? element : null;
                }, TimeSpan.FromSeconds(timeoutInSeconds));
            }
            catch (WebDriverTimeoutException)
            {
                return null;
            }
        }

        public void ClickNextButton()
        {
            ClickButton(ButtonType.Next);
        }

        /// <summary>
        /// Clicks the footer button of the given type.
        /// </summary>
        public void ClickButton(ButtonType buttonType)
        {
            Click(WaitForClickable(By.CssSelector($"torvonix-core-controls-wizard-footer *[data-action='{buttonType.ToString().ToLowerInvariant()}']")));
        }

        public virtual void ClickFinishButton()
        {
            ClickButton(ButtonType.Finish);
        }

        /// <summary>
        /// Clicks Finish and tells whether the result is the expected one.
        /// </summary>
        public virtual bool ClickFinishButtonAndWaitForResult(ResultType resultType = ResultType.Transaction, Result result = Result.Success)
        {
            var urlBefore = Driver.Url;
            ClickFinishButton();
            return AfterClickFinish(resultType, result, urlBefore);
        }

        /// <summary>
        /// Waits for the result of Finish: a successful create/edit navigates away from urlBefore;
        /// otherwise the client's toast (torvonix-core-controls-toast) tells it in its data-result.
        /// True when the result is the expected one.
        /// </summary>
        public bool AfterClickFinish(ResultType resultType, Result result, string urlBefore)
        {
            WaitForLoadingStop();
            try
            {
                if (resultType == ResultType.CreateEdit && result == Result.Success)
                {
                    return WaitFor(driver => driver.Url != urlBefore);
                }
                var shown = WaitFor(driver => driver.FindElements(By.CssSelector("torvonix-core-controls-toast[data-result]")).FirstOrDefault(e => e.Displayed)).GetAttribute("data-result");
                return string.Equals(shown, result.ToString(), StringComparison.OrdinalIgnoreCase);
            }
            catch (WebDriverTimeoutException)
            {
                return false;
            }
        }
    }
}
