/*
 * Checks EntityPage and the parts it exposes against stub entity pages: basic information,
 * attributes, result messages, side sections, navigation links, the pop-over and property viewers.
 * Each test builds an EntityPage over a freshly opened page and reads its parts through properties
 * that find their own elements under the page. Tests that need the driver keep it from
 * browser.Open to check the URL or raw elements. One page variant without the optional parts shows
 * that these read as empty or false rather than failing.
 */
using System;
using System.Linq;
using OpenQA.Selenium;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using Torvonix.Foundation.Common;
using Torvonix.Foundation.Common.Base;
using Torvonix.Foundation.Security;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    /// <summary>
    /// The Browser collection shares one injected BrowserFixture and keeps these tests from running
    /// in parallel with other classes in the collection.
    /// </summary>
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
            // Attributes are read by property name and come back as text, so the numeric capacity
            // is compared as "1200".
            Assert.Equal("SN-4471", attributes.GetPropertyValue("SerialNumber"));
            Assert.Equal("1200", attributes.GetPropertyValue("Capacity"));
        }

        [Fact]
        public void SectionsResultMessagesAndEditAttributesWorkOnThePage()
        {
            var driver = browser.Open("entity-page.html");
            var page = new EntityPage<Entity>(new PageContext(driver));

            // Messages come in page order, and each text is read from the message's root element.
            Assert.Equal(new[] { "Entity Mixer Line 3 was updated.", "Entity Mixer Line 3 has pending changes." }, page.ResultMessages.Select(m => m.RootElement.Text));
            Assert.False(page.Attachments.CheckIfEmpty());
            Assert.Equal(FieldSort.Descending, page.History.Sort);
            Assert.Equal("Tank T-12", page.Relations.DataGrid.GetRow(0).GetColumn(0).Text);
            // Where-used results are keyed by group title, and this page has one group.
            Assert.Equal(new[] { "Production Lines" }, page.WhereUsed.GetWhereUsedResults().Keys);

            // WizardEditAttributes.Selector is static, so the test can find the edit view before
            // opening it and watch it go from hidden to shown.
            var editView = driver.FindElement(By.CssSelector(WizardEditAttributes.Selector));
            Assert.False(editView.Displayed);
            page.OpenEditAttributes();
            Assert.True(editView.Displayed);
        }

        [Fact]
        public void OptionalPartsAbsentGiveNoMessagesAndNoMainState()
        {
            // The created variant has no messages and no main state. ResultMessages is then empty
            // rather than null, and CurrentMainStateExists is false.
            var page = new EntityPage<Entity>(new PageContext(browser.Open("entity-page-created.html")));

            Assert.Empty(page.ResultMessages);
            Assert.False(page.BasicInformation.CurrentMainStateExists);
        }

        [Fact]
        public void BasicInformationReadsTheStates()
        {
            var info = new EntityPage<Entity>(new PageContext(browser.Open("entity-page.html"))).BasicInformation;

            Assert.Equal(UniversalState.Effective, info.UniversalState);
            Assert.True(info.CurrentMainStateExists);
            Assert.Equal("Running", info.CurrentMainState);
        }

        [Fact]
        public void NavigationReadsItsLinkAndFollowsIt()
        {
            var driver = browser.Open("entity-page.html");
            var page = new EntityPage<Entity>(new PageContext(driver));
            var info = page.BasicInformation;

            // The viewer is bound through the generated selector for "Type" and typed as
            // LookupTableValue, so its Value carries both the id 37 and the display value.
            var type = info.CreatePageObject<EntityPropertyViewer<LookupTableValue>>(EntityPropertyViewer<LookupTableValue>.GenerateSelectorForPropertyName("Type")).Value;
            Assert.Equal(37, type.Id);
            Assert.Equal("Equipment", type.Value);

            // Without a selector, the navigation under Attributes resolves to a user that has a
            // value but cannot be followed.
            var owner = page.Attributes.CreatePageObject<Navigation<User>>();
            Assert.Equal(1023, owner.Value.Id);
            Assert.Equal("aribeiro", owner.Value.UserAccount);
            Assert.False(owner.IsNavigable);

            var navigation = info.Navigation;
            Assert.Equal(4711, navigation.Value.Id);
            Assert.Equal("Mixer Line 3", navigation.Value.Name);
            Assert.Equal("Mixer Line 3", navigation.DisplayName);
            Assert.Equal("#entity/Equipment/4711", navigation.Location);
            Assert.Equal("icon-equipment", navigation.Icon);
            Assert.True(navigation.IsNavigable);
            // Location is a hash link, so following it keeps the same page and changes only the
            // fragment.
            navigation.Navigate();
            Assert.EndsWith("entity-page.html#entity/Equipment/4711", driver.Url);
        }

        [Fact]
        public void PopOverInfoOpensWithItsValuesAndClosesClearingThem()
        {
            var info = new EntityPage<Entity>(new PageContext(browser.Open("entity-page.html"))).BasicInformation;
            var popOver = info.EntityPopOverInfo;

            // The first click opens the pop-over, and its fields are read while it is open.
            popOver.Click();
            Assert.Equal(4711L, popOver.Id.Value);
            Assert.Equal("Ana Ribeiro", popOver.CreatedBy.Value);
            Assert.Equal(new DateTime(2026, 3, 2, 8, 15, 0), popOver.CreatedOn.Value);
            Assert.Equal("Tom Berg", popOver.ModifiedBy.Value);
            Assert.Equal(new DateTime(2026, 11, 20, 16, 40, 0), popOver.ModifiedOn.Value);

            // The second click closes it. After that, Id and ModifiedOn read null and Content is
            // empty, so values must be read before closing.
            popOver.Click();
            Assert.False(popOver.PopOverInfo.IsPopOverOpen);
            Assert.Null(popOver.Id);
            Assert.Null(popOver.ModifiedOn);
            Assert.Empty(popOver.PopOverInfo.Content);
        }

        [Fact]
        public void PropertyViewersReadSeveralValuesAndByIndex()
        {
            var attributes = new EntityPage<Entity>(new PageContext(browser.Open("entity-page.html"))).Attributes;

            var certifications = attributes.CreatePageObject<EntityPropertyViewer<string>>(EntityPropertyViewer<string>.GenerateSelectorForPropertyName("Certifications"));
            // A multi-value property returns all its values in page order through Values.
            Assert.Equal(new[] { "ISO 9001", "ATEX Zone 2" }, certifications.Values);

            var viewers = attributes.CreatePageObject<EntityPropertiesViewer>();
            // EntityPropertiesViewer hands out typed viewers by position. Index 1 reads as int
            // 1200, and a negative index throws ArgumentOutOfRangeException.
            Assert.Equal(1200, viewers.GetEntityPropertyViewer<int>(1).Value);
            Assert.Throws<ArgumentOutOfRangeException>(() => viewers.GetEntityPropertyViewer<int>(-1));
        }
    }
}
