using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    [Collection("Browser")]
    public class EntityPageTests
    {
        private readonly BrowserFixture browser;

        public EntityPageTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        [Fact]
        public void BasicInformationAndAttributesReadTheEntity()
        {
            var page = new EntityPage<Entity>(new PageContext(browser.Open("entity-page.html")));

            var info = page.BasicInformation;
            Assert.Equal("Mixer Line 3", info.Name);
            Assert.Equal("Equipment", info.Type);
            Assert.Equal("Active", info.SystemState);
            Assert.Equal("Main mixing line of building B", info.Description);

            var attributes = page.Attributes;
            Assert.Equal("SN-4471", attributes.GetPropertyValue("SerialNumber"));
            Assert.Equal("1200", attributes.GetPropertyValue("Capacity"));
        }
    }
}
