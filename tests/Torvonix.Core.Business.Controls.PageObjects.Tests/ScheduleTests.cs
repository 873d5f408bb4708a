/*
 * Checks that Schedule binds the action bar, grid, calendar, date range filter, three select lists
 * and search box of the schedule test page. Each control is read through its root element's
 * attributes or text.
 */
using System.Linq;
using OpenQA.Selenium;
using Torvonix.Core.Business.Controls.PageObjects;
using Torvonix.Core.PageObjects;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    [Collection("Browser")]
    public class ScheduleTests
    {
        private readonly BrowserFixture browser;

        public ScheduleTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        [Fact]
        public void ScheduleBindsThePageActionBarAndItsHeaderGridAndCalendar()
        {
            var schedule = new Schedule(new PageContext(browser.Open("schedule.html")));

            // Buttons is keyed by action name, and comparing as an array also checks the order of
            // the keys.
            Assert.Equal(new[] { "Schedule.Refresh", "Schedule.Create" }, schedule.ActionBar.Buttons.Keys.ToArray());
            Assert.Equal("Packing Robot 2", schedule.DataGrid.GetRow(0).GetColumn(0).Text);
            Assert.Equal("week", schedule.Calendar.RootElement.GetAttribute("data-range"));
            Assert.Equal("2026-03-16", schedule.DateTimeRangeFilter.RootElement.FindElement(By.TagName("input")).GetAttribute("value"));
            // The three lists are told apart by their data-name attribute, compared in the order
            // given.
            Assert.Equal(new[] { "calendarType", "viewType", "view" },
                new[] { schedule.CalendarTypeList, schedule.ScheduleViewTypeList, schedule.ScheduleViewSelectList }.Select(l => l.RootElement.GetAttribute("data-name")));
            Assert.Equal("Search resources", schedule.SearchBox.RootElement.FindElement(By.TagName("input")).GetAttribute("placeholder"));
        }
    }
}
