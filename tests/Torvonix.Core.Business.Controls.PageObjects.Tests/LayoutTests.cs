/*
 * Drives the layout wizards on the layouts test page through xUnit tests that share one browser
 * through the Browser collection. Each test opens the page, picks an option radio by its value
 * attribute and finishes the wizard, then checks the toast text the page writes in reply.
 */
using OpenQA.Selenium;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.Security;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    [Collection("Browser")]
    public class LayoutTests
    {
        private readonly BrowserFixture browser;

        public LayoutTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        [Fact]
        public void SaveLayoutForAContextUserAndRole()
        {
            var driver = browser.Open("layouts.html");
            var layout = new WizardSaveLayout(new PageContext(driver));

            layout.Options.RootElement.FindElement(By.CssSelector("input[value='context']")).Click();
            // The advanced options start hidden. This toggle shows the context user field, and the
            // second toggle below hides the panel again, so the later Displayed check on the role
            // field expects false.
            layout.ExpandOrHideAdvancedOptions();
            Assert.True(layout.ContextUser.RootElement.Displayed);
            layout.ContextUser.Value = new User { UserName = "jsmith" };
            layout.ContextRole.Value = new Role { Name = "Supervisor" };
            Assert.Equal("jsmith", layout.ContextUser.Value.UserName);
            Assert.Equal("Supervisor", layout.ContextRole.Value.Name);
            layout.ExpandOrHideAdvancedOptions();
            Assert.False(layout.ContextRole.RootElement.Displayed);

            Assert.True(layout.Wizard.ClickFinishButtonAndWaitForResult());
            // The expected toast repeats the chosen option, user and role, so this string must
            // stay in step with the test page.
            Assert.Equal("Layout of Resources saved: For a user or role, user jsmith (15), role Supervisor",
                driver.FindElement(By.CssSelector("torvonix-core-controls-toast")).Text);
        }

        [Fact]
        public void ResetLayoutToTheDefault()
        {
            var driver = browser.Open("layouts.html");
            var layout = new WizardResetLayout(new PageContext(driver));

            layout.Options.RootElement.FindElement(By.CssSelector("input[value='default']")).Click();

            Assert.True(layout.Wizard.ClickFinishButtonAndWaitForResult());
            Assert.Equal("Layout of Resources reset: The default layout", driver.FindElement(By.CssSelector("torvonix-core-controls-toast")).Text);
        }
    }
}
