/*
 * Drives each combo box and drop-down page object against one shared stub page, checking how each
 * reads its initial selection and then changes it by name, by index or by typed value. Each test
 * starts by calling Open. Tests that build several page objects pass them one context, so they all
 * bind to the same loaded page.
 */
using OpenQA.Selenium;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using Torvonix.Foundation.Common.Base;
using Torvonix.Foundation.Security;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    /// <summary>
    /// The Browser collection makes xUnit inject one shared BrowserFixture through the constructor
    /// and keeps these tests from running in parallel with other classes in the collection.
    /// </summary>
    [Collection("Browser")]
    public class ComboBoxTests
    {
        /// <summary>
        /// The fixture is shared across the collection, so driver state such as the current URL is
        /// not private to one test.
        /// </summary>
        private readonly BrowserFixture browser;

        public ComboBoxTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        /// <summary>
        /// Leaves Index and Selector unset, unlike tests that set them, so page objects bound to it
        /// use their own defaults.
        /// </summary>
        private PageContext Open()
        {
            return new PageContext(browser.Open("combos.html"));
        }

        [Fact]
        public void BusinessComboBoxIsBuiltOnceLoadedAndSelectsByName()
        {
            // No wait comes between construction and the reads, so these assertions rely on the
            // page object being ready when its constructor returns.
            var box = new BusinessComboBox(Open());
            Assert.Equal("Plant South", box.SelectedValue);
            Assert.Equal("2201000000000017", box.Id);

            // After a selection by display name, SelectedValue and Value must report the same
            // name.
            box.Select("Plant East");
            Assert.Equal("Plant East", box.SelectedValue);
            Assert.Equal("Plant East", box.Value);
        }

        [Fact]
        public void EnumComboBoxSetsTheMemberAndReadsUnknownTextAsDefault()
        {
            var box = new EnumComboBox<UniversalState>(Open());
            box.Value = UniversalState.Frozen;
            Assert.Equal(UniversalState.Frozen, box.Value);

            // Writes raw text through a plain ComboBox created from the same page object,
            // bypassing the enum mapping. The next assertion shows that text Value cannot map
            // reads back as default(UniversalState) instead of throwing.
            box.CreatePageObject<ComboBox>().Set("Archived");
            Assert.Equal(default(UniversalState), box.Value);
        }

        [Fact]
        public void BusinessValueComboBoxesSetByNameAndReadBack()
        {
            // One context serves all five controls, and each finds its own element on the page.
            var context = Open();
            var lookup = new LookupComboBox(context);
            lookup.Value = new LookupTableValue { Value = "L" };
            Assert.Equal("L", lookup.Value.Value);

            var roles = new RolesComboBox(context);
            roles.Value = new Role { Name = "Supervisor" };
            Assert.Equal("Supervisor", roles.Value.Name);
            // RoleToken is a predefined Role that the control shows as the name "@My Roles".
            roles.Value = RolesComboBox.RoleToken;
            Assert.Equal("@My Roles", roles.Value.Name);

            var models = new StateModelsComboBox(context);
            models.Value = new StateModel { Name = "Material Quality" };
            Assert.Equal("Material Quality", models.Value.Name);

            var states = new StateModelStatesComboBox(context);
            states.Value = new StateModelState { Name = "Down" };
            Assert.Equal("Down", states.Value.Name);

            var folder = new FolderComboBox(context);
            // The folder box starts on "/Equipment" before anything is set and takes a full path
            // string as its value.
            Assert.Equal("/Equipment", folder.Value);
            folder.Value = "/Equipment/Mixers";
            Assert.Equal("/Equipment/Mixers", folder.Value);
        }

        [Fact]
        public void EntityChangeStateSelectsByNameAndOffsetIndex()
        {
            var context = Open();
            // Overrides the context's selector so that EntityChangeState binds to the combo box
            // whose data-id is changeState.
            context.Selector = By.CssSelector("torvonix-core-controls-combobox[data-id='changeState']");
            var changeState = new EntityChangeState(context);

            changeState.Select("Productive");
            Assert.Equal("Productive", changeState.Value);
            // Index 2 selects "Down". The expected text depends on the option order in the stub
            // page and on how EntityChangeState offsets the index.
            changeState.Select(2);
            Assert.Equal("Down", changeState.Value);
        }

        [Fact]
        public void DropDownsAreBuiltOnceLoadedAndSelectByIndex()
        {
            var context = Open();
            var business = new BusinessDropdown(context);
            Assert.Equal(3, business.NumberOfOptions);

            // LookupDropDown wraps a plain DropDown, which the test reaches through its DropDown
            // property.
            var dropDown = new LookupDropDown(context).DropDown;
            Assert.Equal(3, dropDown.NumberOfOptions);
            dropDown.Select(1);
            // The selection is checked through the text of the ".dropdown-toggle" under the root
            // element, where index 1 shows "Drawing".
            Assert.Equal("Drawing", dropDown.RootElement.FindElement(By.CssSelector(".dropdown-toggle")).Text);
        }

        [Fact]
        public void VersionDropDownReadsAndSelectsVersions()
        {
            var versions = new VersionDropDown(Open());
            Assert.Equal("Baker's Dough", versions.Name);
            Assert.Equal(12, versions.Version);
            Assert.Equal(UniversalState.Effective, versions.UniversalState);
            Assert.Equal(3, versions.NumberOfAvailableVersions);

            // SelectByIndex(2) switches both the version (to 21) and the state (to Created).
            versions.SelectByIndex(2);
            Assert.Equal(21, versions.Version);
            Assert.Equal(UniversalState.Created, versions.UniversalState);

            // "Bakers Dough" without the apostrophe is a separate entry giving version 11, so name
            // matching is exact.
            versions.SelectByName("Bakers Dough");
            Assert.Equal(11, versions.Version);
            versions.SelectByName("Baker's Dough");
            Assert.Equal(12, versions.Version);
            // With a version given, SelectByName picks that version of the name instead of the 12
            // chosen without it, and the name stays the same.
            versions.SelectByName("Baker's Dough", 21);
            Assert.Equal(21, versions.Version);
            Assert.Equal("Baker's Dough", versions.Name);
        }

        [Fact]
        public void LookUpSelectExpandedIsBoundToItsOwnSelect()
        {
            var lookup = new LookUpSelectExpanded(Open());
            // The data-label "shift" shows that SelectExpanded resolved to the select inside this
            // page object.
            Assert.Equal("shift", lookup.SelectExpanded.RootElement.GetAttribute("data-label"));
        }
    }
}
