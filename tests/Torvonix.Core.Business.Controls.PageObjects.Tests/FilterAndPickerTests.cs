/*
 * Tests the filter bar, its advanced filter builder and the service call picker against stub
 * pages. OpenBuilder loads the filters page, opens the advanced filters from the bar and returns
 * the builder's root node, so the item tests start with the builder shown. Fields turns a node's
 * items into their selected field names, which is how moves, additions and deletions are checked.
 * The builder tests assume the root starts with three items, the third being a group that holds
 * two more. Options and NodeOptions alias the two nested enums that share the name Options.
 */
using System;
using System.Linq;
using OpenQA.Selenium;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using Xunit;
using Options = Torvonix.Core.Business.Controls.PageObjects.Components.FilterBuilderItemOptions.Options;
using NodeOptions = Torvonix.Core.Business.Controls.PageObjects.Components.FilterBuilderNodeOptions.Options;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    /// <summary>
    /// The Browser collection shares one injected BrowserFixture and keeps these tests from running
    /// in parallel with other classes in the collection.
    /// </summary>
    [Collection("Browser")]
    public class FilterAndPickerTests
    {
        private readonly BrowserFixture browser;

        public FilterAndPickerTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        private FilterBuilderNode OpenBuilder()
        {
            var driver = browser.Open("filters.html");
            new FilterBar(new PageContext(driver)).OpenAdvancedFilters();
            // The returned node is the root of the advanced panel's filter, reached through
            // Filter.Node.
            return new FilterBarAdvanced(new PageContext(driver)).Filter.Node;
        }

        private static string[] Fields(FilterBuilderNode node)
        {
            // Items without a chosen field give an empty string, as newly added filters do in the
            // tests below.
            return node.Items.Select(i => i.Field.Value).ToArray();
        }

        [Fact]
        public void FilterBarGivesItsFiltersByIndexAndByName()
        {
            var driver = browser.Open("filters.html");
            var bar = new FilterBar(new PageContext(driver));

            // Filters are fetched by position or by visible label, and the data-label attribute
            // shows which element came back.
            Assert.Equal("description", bar.GetSearchBox(1).RootElement.GetAttribute("data-label"));
            Assert.Equal("name", bar.GetSearchBox("Name").RootElement.GetAttribute("data-label"));
            Assert.Equal("fieldSort", bar.GetEnumDropDown(1).RootElement.GetAttribute("data-label"));
            Assert.Equal("universalState", bar.GetEnumDropDown("State").RootElement.GetAttribute("data-label"));
            Assert.Equal(2, bar.GetLookupDropDown(1).DropDown.NumberOfOptions);
            Assert.Equal(3, bar.GetLookupDropDown("Unit").DropDown.NumberOfOptions);
            Assert.Equal("Plant South", bar.GetFindEntity<Entity>(1).Value.Name);

            // Index 1 binds to a second filter bar on the page, which has no advanced filters.
            Assert.False(new FilterBar(new PageContext(driver) { Index = 1 }).HasAdvancedFilters);
            Assert.True(bar.HasAdvancedFilters);
            bar.OpenAdvancedFilters();
            Assert.True(new FilterBarAdvanced(new PageContext(driver)).RootElement.Displayed);
        }

        [Fact]
        public void AdvancedFilterButtonsAreReportedByThePage()
        {
            var driver = browser.Open("filters.html");
            var bar = new FilterBar(new PageContext(driver));
            var advanced = new FilterBarAdvanced(new PageContext(driver));
            // The items are counted before the panel is opened, so item lookup does not need the
            // panel shown.
            Assert.Equal(3, advanced.Filter.Node.Items.Count());

            // Each button is passed as a method group. The panel is reopened before each click so
            // every button starts from the open panel, and the stub page writes the action name
            // into the element with id log.
            foreach (var (click, action) in new (Action, string)[] { (advanced.Apply, "apply"), (advanced.RemoveFilters, "remove"), (advanced.Cancel, "cancel") })
            {
                bar.OpenAdvancedFilters();
                click();
                Assert.Equal(action, driver.FindElement(By.Id("log")).Text);
            }
        }

        [Fact]
        public void FilterItemsReadAndSetTheirOperatorFieldAndValue()
        {
            var items = OpenBuilder().Items.ToList();

            Assert.Equal(FilterBuilderItemLogicalOperator.AND, items[1].LogicalOperator);
            // The operator can be set both ways, but UNKNOWN cannot be set and makes the setter
            // throw IndexOutOfRangeException.
            items[1].LogicalOperator = FilterBuilderItemLogicalOperator.OR;
            Assert.Equal(FilterBuilderItemLogicalOperator.OR, items[1].LogicalOperator);
            items[1].LogicalOperator = FilterBuilderItemLogicalOperator.AND;
            Assert.Equal(FilterBuilderItemLogicalOperator.AND, items[1].LogicalOperator);
            Assert.Throws<IndexOutOfRangeException>(() => items[1].LogicalOperator = FilterBuilderItemLogicalOperator.UNKNOWN);

            // A plain item has a null Node, while a group item has IsNode set and exposes its own
            // node with its own items.
            Assert.Null(items[0].Node);
            Assert.True(items[2].IsNode);
            Assert.Equal(new[] { "Type", "State" }, Fields(items[2].Node));

            Assert.Equal("Contains", items[0].Operator.Value);
            items[0].Field.Select("Description");
            Assert.Equal("Description", items[0].Field.Value);
            var value = items[0].Value<string>();
            Assert.Equal("Mixer", value.Value);
            value.Value = "Hall B";
            Assert.Equal("Hall B", items[0].Value<string>().Value);
            // The two-argument form of Value also picks the input page object type, here
            // Input<int> for a number.
            Assert.Equal(1000, items[1].Value<int, Input<int>>().Value);
        }

        [Fact]
        public void ItemOptionsAddMoveAndDeleteItems()
        {
            var node = OpenBuilder();
            var options = node.Items.ElementAt(1).Options;
            options.ExpandOptions();
            Assert.True(options.IsExpanded);

            // Move_Up swaps the second item with the first, and Move_Down puts it back. Add_Filter
            // on the first item then inserts a blank item right after it, and Delete on that item
            // at index 1 removes it.
            options.Select(Options.Move_Up);
            Assert.Equal(new[] { "Capacity", "Name", "Type" }, Fields(node));
            options.Select(Options.Move_Down);
            node.Items.First().Options.Select(Options.Add_Filter);
            Assert.Equal(new[] { "Name", "", "Capacity", "Type" }, Fields(node));
            node.Items.ElementAt(1).Options.Select(Options.Delete);
            Assert.Equal(new[] { "Name", "Capacity", "Type" }, Fields(node));
        }

        [Fact]
        public void NodeOptionsAddFiltersAndGroupsAndDeleteGroups()
        {
            var node = OpenBuilder();
            // AddFilter appends a blank item and AddGroup a blank group, giving five items.
            node.Options.Select(NodeOptions.AddFilter);
            node.Options.Select(NodeOptions.AddGroup);
            var items = node.Items.ToList();
            Assert.Equal(new[] { "Name", "Capacity", "Type", "", "" }, Fields(node));
            Assert.True(items[4].IsNode);

            // The delete dialog is created once on the same driver and answered after each Delete
            // choice.
            var dialog = new FilterBuilderNodeOptionsDeleteDialog(new PageContext(node.Driver));
            // The items list was taken before any delete, so items[2] is the original group.
            // Cancel keeps it, and "group only" lifts Type and State into the root.
            items[2].Node.Options.Select(NodeOptions.Delete);
            Assert.True(dialog.ClickCancelButton());
            Assert.Equal(5, node.Items.Count());
            items[2].Node.Options.Select(NodeOptions.Delete);
            Assert.True(dialog.ClickDeleteGroupOnlyButton());
            // items[4] still refers to the added group, whose element survives the earlier delete.
            // Deleting it with its content leaves no groups.
            items[4].Node.Options.Select(NodeOptions.Delete);
            Assert.True(dialog.ClickDeleteGroupAndContentButton());
            Assert.Equal(new[] { "Name", "Capacity", "Type", "State", "" }, Fields(node));
            Assert.DoesNotContain(node.Items, i => i.IsNode);
        }

        [Fact]
        public void EntityPropertyInputChoosesAPropertyInTheModal()
        {
            var input = new FilterBar(new PageContext(browser.Open("filters.html"))).GetFilter<EntityPropertyInput>("Sort by");

            // Each argument is one level of the property path, and the chosen path shows joined
            // with dots.
            input.ChooseProperty("Facility", "Site");
            Assert.Equal("Facility.Site", input.RootElement.Text);
            // The search button is gone now: only the edit icon opens the modal again.
            input.ChooseProperty("Name");
            Assert.Equal("Name", input.RootElement.Text);
        }

        [Fact]
        public void ServiceCallPickerPicksKnownCallsOnly()
        {
            var picker = new ServiceCallPicker(new PageContext(browser.Open("service-call-picker.html")));

            // The same call name under other groups gives false, so a pick needs both the group
            // and the call to match.
            Assert.True(picker.pickServiceCall("Material Management", "Track In"));
            Assert.Equal("Moves a material into the step of its flow and starts processing it", picker.getDescriptionOfServiceCallSelected());
            Assert.False(picker.pickServiceCall("Quality Management", "Track In"));
            Assert.False(picker.pickServiceCall("Resource Management", "Track In"));
        }
    }
}
