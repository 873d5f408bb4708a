using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Wizard for transactions that answers the electronic signature dialog after Finish.
    /// </summary>
    public class TransactionWizard : Wizard
    {
        /// <summary>
        /// Hides the base selector and matches only wizards marked as transaction wizards.
        /// </summary>
        public static new string Selector => "torvonix-core-controls-wizard[data-transaction-wizard='true']";

        public TransactionWizard(PageContext context) : base(context)
        {
        }
        /// <summary>
        /// Checks if the wizard has digital signature
        /// </summary>
        /// <returns> a boolean indicating if the wizard has digital signature </returns>
        private bool HasDigitalSignature()
        {
            // Exact class match; only the literal "true" counts as enabled.
            return WaitFor(By.CssSelector("div[class='torvonix-core-controls-wizard-body']")).GetAttribute("data-signature-enabled") == "true";
        }
        /// <summary>
        /// Clicks the finish button within the wizard and validates the credentials if transaction has digital signature
        /// </summary>
        /// <param name="validatesDigitalSignature">is to validate digital signature validation</param>
        public void ClickFinishButton(bool validatesDigitalSignature = true)
        {
            // Read before Finish so the check does not depend on what the page shows afterwards.
            bool hasDigitalSignature = HasDigitalSignature();
            ClickButton(ButtonType.Finish);

            if (hasDigitalSignature && validatesDigitalSignature)
            {
                DialogValidateCredentials loginDialog = CreatePageObject<DialogValidateCredentials>(Driver);
                // The username is filled only when blank; the password is always set from the
                // context.
                if (string.IsNullOrWhiteSpace(loginDialog.Auth.Username)) loginDialog.Auth.Username = BaseContext.UserName;
                loginDialog.Auth.Password = BaseContext.Password;
                loginDialog.SignIn();
                // Loading is awaited only on the signature path.
                WaitForLoadingStop();

            }
        }
        /// <summary>
        /// Clicks the finish button within the wizard and validates the credentials if transaction has digital signature
        /// </summary>
        public override void ClickFinishButton()
        {
            // Base-typed callers get signature handling switched on.
            ClickFinishButton(true);
        }
        /// <summary>
        /// Clicks the finish button within the wizard and waits 
        /// for success/error toast and ensures that loading is complete before returning.
        /// </summary>
        /// <param name="resultType">The result type transaction/create_edit</param>
        /// <param name="result">The result success/error</param>
        /// <param name="validatesDigitalSignature">is to validate digital signature validation</param>
        /// <returns>The toast result: true if result is as expected </returns>
        public bool ClickFinishButtonAndWaitForResult(ResultType resultType = ResultType.Transaction, Result result = Result.Success, bool validatesDigitalSignature = true)
        {
            // When the last create/edit step is shown and Next is displayed, Next is clicked
            // first. FindElement throws NoSuchElementException if the footer has no next button.
            if (LastCreateEditStep != null && IsStepDisplayed(LastCreateEditStep, 5) != null && RootElement.FindElement(By.CssSelector("torvonix-core-controls-wizard-footer *[data-action='next']")) != null && RootElement.FindElement(By.CssSelector("torvonix-core-controls-wizard-footer *[data-action='next']")).Displayed)
            {
                ClickNextButton();
            }
            // Captured after any Next click and just before Finish, then handed to
            // AfterClickFinish.
            string urlBeforeClickFinish = Driver.Url;

            ClickFinishButton(validatesDigitalSignature);

            return AfterClickFinish(resultType, result, urlBeforeClickFinish);
        }
        /// <summary>
        /// Clicks the finish button within the wizard and waits 
        /// for success/error toast and ensures that loading is complete before returning.
        /// </summary>
        /// <param name="resultType">The result type transaction/create_edit</param>
        /// <param name="result">The result success/error</param>
        /// <returns>The toast result: true if result is as expected </returns>
        public override bool ClickFinishButtonAndWaitForResult(ResultType resultType = ResultType.Transaction, Result result = Result.Success)
        {
            // Base-typed callers get signature handling switched on.
            return ClickFinishButtonAndWaitForResult(resultType, result, true);
        }
    }
}
