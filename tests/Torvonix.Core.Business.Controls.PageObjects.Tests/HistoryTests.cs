/*
 * Checks EntityHistory on a stub history page: sorting, the small empty layout, the service group
 * list, the operation list and the old and new values of a change. OpenHistory loads the page and
 * binds to its first history. Names reads the operation names in display order, which is how
 * sorting and group selection are checked. After opening changes, the tests call
 * WaitForChangesDetailsDisplay before reading OldValues or NewValues, since the details panel
 * appears only after the click.
 */
using System.Linq;
using OpenQA.Selenium;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.Common;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    /// <summary>
    /// The Browser collection shares one injected BrowserFixture and keeps these tests from running
    /// in parallel with other classes in the collection.
    /// </summary>
    [Collection("Browser")]
    public class HistoryTests
    {
        private readonly BrowserFixture browser;

        public HistoryTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        private EntityHistory OpenHistory()
        {
            return new EntityHistory(new PageContext(browser.Open("history.html")));
        }

        private static string[] Names(EntityHistory history)
        {
            return history.OperationListView.GetItems().Select(i => i.Name).ToArray();
        }

        [Fact]
        public void ToggleSortingFlipsTheSortAndTheOperations()
        {
            var history = OpenHistory();
            Assert.Equal(FieldSort.Descending, history.Sort);

            // Toggling flips both the sort flag and the order of the listed operations.
            history.ToggleSorting();

            Assert.Equal(FieldSort.Ascending, history.Sort);
            Assert.Equal(new[] { "Validate Entity", "Update Description", "Update Attributes" }, Names(history));
        }

        [Fact]
        public void LayoutTellsTheSmallAndEmptyHistoryApart()
        {
            var driver = browser.Open("history.html");
            var history = new EntityHistory(new PageContext(driver));
            // Index 1 binds to a second history with no operations. It uses the small layout and
            // shows a service slider, which the full history lacks (null).
            var empty = new EntityHistory(new PageContext(driver) { Index = 1 });

            Assert.False(history.IsSmall);
            Assert.False(history.NoOperations);
            Assert.Null(history.ServiceSlider);
            Assert.True(empty.IsSmall);
            Assert.True(empty.NoOperations);
            Assert.Equal("Create Entity: 0 operations", empty.ServiceSlider.RootElement.Text);
        }

        [Fact]
        public void ServiceListLoadsAndSelectsGroups()
        {
            var history = OpenHistory();
            var services = history.ServiceList;
            Assert.Equal(1, services.NumberOfItems);
            // Only one service group is loaded at first. LoadMoreItems fetches the second, after
            // which nothing more is pending.
            Assert.True(services.HasMoreItemsToLoad);

            services.LoadMoreItems();

            Assert.Equal(2, services.NumberOfItems);
            Assert.False(services.HasMoreItemsToLoad);
            var items = services.Items;
            Assert.Equal(new[] { "Edit Entity", "Create Entity" }, items.Select(i => i.Title));
            Assert.Equal("2 operations, 2 Feb 2024 by A. Costa", items[1].Description);

            // Selecting group 1 switches both the breadcrumb and the operation list to that group.
            var selected = services.SelectItem(1);

            Assert.Equal("Create Entity", selected.Title);
            Assert.Equal("Mixer Line 3 > Create Entity", history.OperationBreadCrumb.RootElement.Text);
            Assert.Equal(new[] { "Change State", "Create" }, Names(history));
        }

        [Fact]
        public void OperationListViewReadsOperationsAndExpandsChanges()
        {
            var history = OpenHistory();
            var operations = history.OperationListView;
            Assert.Equal(new[] { "Update Attributes", "Update Description", "Validate Entity" }, Names(history));
            Assert.Equal(3, operations.NumberOfItems);
            // Only some operations carry changes, and expanding one with changes fills NewValues
            // once the wait returns.
            Assert.True(operations.GetItem(1).HasChanges);
            Assert.False(operations.GetItem(2).HasChanges);

            operations.GetItem(1).Expand();
            history.WaitForChangesDetailsDisplay();

            Assert.Equal("Main mixing line of building B", history.NewValues["Description"]);
        }

        [Fact]
        public void ChangesDetailsPairOldAndNewValuesAndClose()
        {
            var driver = browser.Open("history.html");
            var history = new EntityHistory(new PageContext(driver));
            history.OperationListView.GetItem(0).OpenChanges();

            history.WaitForChangesDetailsDisplay();

            // Keys share one order across OldValues and NewValues, so the values pair by position:
            // Capacity went from 1000 to 1200.
            Assert.Equal(new[] { "Capacity", "SerialNumber" }, history.OldValues.Keys);
            Assert.Equal(new[] { "1000", "SN-4470" }, history.OldValues.Values);
            Assert.Equal(new[] { "1200", "SN-4471" }, history.NewValues.Values);

            history.CloseChangesDetails();

            // Closing hides the panel rather than removing it, so the test checks Displayed on the
            // element.
            Assert.False(driver.FindElement(By.CssSelector(".changes-details")).Displayed);
        }
    }
}
