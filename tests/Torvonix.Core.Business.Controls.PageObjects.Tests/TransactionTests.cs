/*
 * Tests the transaction page objects on the transaction test page, choosing each instance by
 * index. The constructor sets the shared BaseContext credentials that the signing flows use to
 * answer the signature dialog. Wizards and execution views finish or click, and the page log then
 * shows whether the result was signed. A third, failing instance checks how the reported result is
 * judged. Further tests cover the credentials dialog, a dialog form and the basic info panel of an
 * entity wizard.
 */
using OpenQA.Selenium;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    [Collection("Browser")]
    public class TransactionTests
    {
        private readonly BrowserFixture browser;

        public TransactionTests(BrowserFixture browser)
        {
            this.browser = browser;
            // BaseContext is set through the type, so these values are shared by every page object
            // that reads them, not just this test instance.
            BaseContext.UserName = "operator";
            BaseContext.Password = "Sign-2026";
        }

        // On stubs/transaction.html the wizards and execution views are, in order: signature on,
        // signature off, a failing transaction.
        private PageContext Transaction(int index)
        {
            // Opens the page and points the context at the instance with the given index.
            return new PageContext(browser.Open("transaction.html")) { Index = index };
        }

        /// <summary>
        /// Read through the fixture's current driver, so it reflects whichever page was opened
        /// last.
        /// </summary>
        private string Log => browser.Driver.FindElement(By.Id("log")).Text;

        [Fact]
        public void WizardFinishAnswersTheSignatureDialogOnlyWhenSigned()
        {
            new TransactionWizard(Transaction(0)).ClickFinishButton();
            Assert.Equal("success signed by operator", Log);

            new TransactionWizard(Transaction(1)).ClickFinishButton();
            Assert.Equal("success unsigned", Log);
        }

        [Fact]
        public void WizardFinishAndWaitForResultTellsWhetherTheResultIsTheExpectedOne()
        {
            var wizard = new TransactionWizard(Transaction(0)) { LastCreateEditStep = "attributesSelector" };
            Assert.True(wizard.ClickFinishButtonAndWaitForResult());
            Assert.NotNull(wizard.IsStepDisplayed("summary", 1));
            Assert.Equal("success signed by operator", Log);

            // The failing instance counts as a failure against the default expected result, but as
            // a success when Result.Error is the expected one.
            Assert.False(new TransactionWizard(Transaction(2)).ClickFinishButtonAndWaitForResult());
            Assert.True(new TransactionWizard(Transaction(2)).ClickFinishButtonAndWaitForResult(result: Result.Error));
        }

        [Fact]
        public void ExecutionViewClickButtonSignsAndTellsTheResult()
        {
            Assert.True(new TransactionExecutionView(Transaction(0)).ClickButton());
            Assert.Equal("success signed by operator", Log);

            Assert.True(new TransactionExecutionView(Transaction(1)).ClickButton());
            Assert.Equal("success unsigned", Log);

            Assert.False(new TransactionExecutionView(Transaction(2)).ClickButton());
        }

        [Fact]
        public void SignInAcceptsOnlyThePagesAccount()
        {
            // With validatesDigitalSignature false, the finish leaves the credentials dialog open,
            // so the test fills it in itself.
            new TransactionWizard(Transaction(0)).ClickFinishButton(validatesDigitalSignature: false);
            var dialog = new DialogValidateCredentials(new PageContext(browser.Driver));
            dialog.Auth.Username = "operator";

            dialog.Auth.Password = "wrong";
            Assert.False(dialog.SignIn());
            // A wrong password keeps the dialog displayed, and SignIn returns false.
            Assert.True(dialog.RootElement.Displayed);

            dialog.Auth.Password = "Sign-2026";
            Assert.True(dialog.SignIn());
            Assert.Equal("success signed by operator", Log);
        }

        [Fact]
        public void DialogFormGivesItsFieldsAndCloses()
        {
            var form = new DialogForm(new PageContext(browser.Open("dialog-form.html")));
            // GetFormField takes the field's page object type and its position in the form.
            Assert.Equal("Seal replaced", form.GetFormField<PropertyEditor<string>>(1).Value);
            form.Ok();
            Assert.Equal("ok: Seal replaced", Log);

            new DialogForm(new PageContext(browser.Open("dialog-form.html"))).Cancel();
            Assert.Equal("cancel: Seal replaced", Log);
        }

        [Fact]
        public void EntityWizardReadsItsSlimBasicInfo()
        {
            var info = new EntityWizard(new PageContext(browser.Open("entity-wizard.html"))).EntityBasicInfoSlim;
            Assert.Equal("Equipment", info.PanelBarText);
            Assert.Equal("Mixer Line 3 - Version 2", info.PanelBarSubtitle);
            Assert.Equal("Mixer Line 3", info.PanelBarInstanceNavigationText);
            Assert.Equal("Active", info.PanelBarInstanceSystemStateText);
            Assert.Equal(2, info.PanelBarResponsiveHeaderNumberOfProperties);
            Assert.Equal(2, info.PanelBarResponsiveBodyNumberOfProperties);
        }
    }
}
