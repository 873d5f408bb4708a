/*
 * Tests EntityWhereUsed on the where-used test page. Results are grouped under a type key, each
 * group gives its title, total count and entities, and load more appends to a group. A second test
 * reads EntitiesSlim, EntityFlexView and DropdownEntitySelect on the same page.
 */
using System.Linq;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    [Collection("Browser")]
    public class WhereUsedTests
    {
        private readonly BrowserFixture browser;

        public WhereUsedTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        [Fact]
        public void WhereUsedResultsListEachGroupAndLoadMore()
        {
            var whereUsed = new EntityWhereUsed(new PageContext(browser.Open("where-used.html")));

            var results = whereUsed.GetWhereUsedResults();
            Assert.Equal(2, results.Count);
            // Group keys are used exactly as the page writes them, upper case for this group and
            // lower case for the other.
            var equipment = results["EQUIPMENT"];
            Assert.Equal("Equipment", equipment.Title);
            // The total is read as text, and it is larger than the two entities listed before load
            // more.
            Assert.Equal("3", equipment.TotalNumberOfRecords);

            var entities = equipment.GetAllEntities().ToList();
            Assert.Equal(new[] { "Mixer Line 3", "Press 2" }, entities.Select(e => e.TitleNavigation.Value.Name));
            Assert.Equal(4712, entities[1].TitleNavigation.Value.Id);
            // IsRelation holds the relation name for a related entity, and null for the entity
            // that load more adds.
            Assert.Equal("Consumes Material", entities[0].IsRelation);

            equipment.LoadMore();
            var cutter = equipment.GetAllEntities().Last();
            Assert.Equal("Cutter 1", cutter.TitleNavigation.Value.Name);
            Assert.Null(cutter.IsRelation);
            Assert.Single(results["recipes"].GetAllEntities());

            Assert.Equal(3, whereUsed.EntityTypeFilter.NumberOfOptions);
            Assert.Contains("Show terminated", whereUsed.ShowTerminated.RootElement.Text);
            Assert.Equal("torvonix-core-controls-search-box", whereUsed.EntitiesSearchBox.RootElement.TagName);
        }

        [Fact]
        public void EntitiesSlimFlexViewAndEntitySelectReadThePage()
        {
            var driver = browser.Open("where-used.html");
            var entitiesSlim = new EntitiesSlim(new PageContext(driver));

            Assert.Equal(2, entitiesSlim.EntitySlimsCount());
            var slims = entitiesSlim.GetAllEntitySlims();
            Assert.Equal(5120, slims[0].TitleNavigation.Value.Id);
            Assert.Equal("Steel S235", slims[0].TitleNavigation.Value.Name);
            Assert.Equal("Active", slims[0].TitleSystemState);
            // A slim without a system state gives an empty string, not null.
            Assert.Equal("", slims[1].TitleSystemState);
            Assert.Equal("Next revision, not yet released", slims[1].Description);

            Assert.Equal(3, new EntityFlexView(new PageContext(driver)).Count);
            Assert.Equal(3, new DropdownEntitySelect(new PageContext(driver)).EntityTypeFilterDropdown.NumberOfOptions);
        }
    }
}
