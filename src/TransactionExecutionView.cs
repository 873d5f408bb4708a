using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using static Torvonix.Core.PageObjects.BaseContext;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Execution view for transactions that answers the electronic signature dialog after a button
    /// click.
    /// </summary>
    public class TransactionExecutionView : ExecutionView
    {
        /// <summary>
        /// Hides the base selector and matches only views marked as transaction execution views.
        /// </summary>
        public static new string Selector => "torvonix-core-controls-execution-view[data-transaction-execution-view='true']";

        public TransactionExecutionView(PageContext context) : base(context)
        {
        }

        /// <summary>
        /// Checks if the execution view has digital signature
        /// </summary>
        /// <returns> a boolean indicating if execution view has digital signature </returns>
        private bool HasDigitalSignature()
        {
            // The class attribute must equal the string exactly; an extra class on the body stops
            // the match. Only the literal "true" counts as enabled.
            return WaitFor(By.CssSelector("div[class='torvonix-core-controls-executionView-body']")).GetAttribute("data-signature-enabled") == "true";
        }

        /// <summary>
        /// Clicks a given button on execution view
        /// </summary>
        /// <param name="buttonType">Type of button for navigation</param>
        /// <param name="waitForResult">Wait for result</param>
        /// <param name="success">Expected result</param>
        /// <param name="waitToToastDisappear">Wait for toast to disappear</param>
        /// <param name="validatesDigitalSignature">is to validate digital signature validation</param>
        /// <returns>result of the action</returns>
        public bool ClickButton(ButtonType buttonType = ButtonType.Finish, bool waitForResult = true, bool success = true, bool waitToToastDisappear = false, bool validatesDigitalSignature = true, bool waitForLoading = true)
        {
            // Read before the click so the decision does not rest on the page state after
            // clicking.
            bool hasDigitalSignature = HasDigitalSignature();
            // A failed click returns false at once, skipping the signature dialog and the result
            // check.
            if (!ClickButtonExecution(buttonType, waitForLoading))
            {
                return false;
            }

            if (hasDigitalSignature && validatesDigitalSignature)
            {
                DialogValidateCredentials loginDialog = CreatePageObject<DialogValidateCredentials>(PageContext.Driver);
                // The username is filled only when the dialog leaves it blank; the password is
                // always overwritten with the context's.
                if (string.IsNullOrWhiteSpace(loginDialog.Auth.Username)) loginDialog.Auth.Username = UserName;
                loginDialog.Auth.Password = Password;
                loginDialog.SignIn();
            }

            // The result is checked only after signing, so it reflects the signed execution.
            return CheckClickResult(waitForResult, success, waitToToastDisappear, waitForLoading);


        }

        /// <summary>
        /// Overloaded method to include signature validation be default as true
        /// </summary>
        /// <param name="buttonType">Type of button for navigation</param>
        /// <param name="waitForResult">Wait for result</param>
        /// <param name="success">Expected result</param>
        /// <param name="waitToToastDisappear">Wait for toast to disappear</param>
        /// <param name="waitForLoading">To wait for the action to be completed</param>
        /// <returns></returns>
        public override bool ClickButton(ButtonType buttonType = ButtonType.Finish, bool waitForResult = true, bool success = true, bool waitToToastDisappear = false, bool waitForLoading = true)
        {
            // Base-typed callers get signature handling switched on.
            return ClickButton(buttonType, waitForResult, success, waitToToastDisappear, true, waitForLoading);
        }
    }
}
