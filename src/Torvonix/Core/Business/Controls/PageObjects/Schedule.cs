using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects
{
    /// <summary>
    /// Represents the core schedule page object
    /// </summary>
    public class Schedule : BasePageObject
    {
        /// <summary>
        /// Gets the selector for this page object
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-scheduleview";

        /// <summary>
        /// Gets or sets the action bar
        /// </summary>
        public ActionBar ActionBar { get; set; }

        /// <summary>
        /// Gets or sets the schedule view currently selecte
        /// </summary>
        public SelectList ScheduleViewSelectList { get; set; }

        /// <summary>
        /// Gets or sets the schedule view list
        /// </summary>
        public SelectList ScheduleViewTypeList { get; set; }

        /// <summary>
        /// Gets or sets the schedule type list
        /// </summary>
        public SelectList CalendarTypeList { get; set; }

        /// <summary>
        /// Gets or sets the calendar area
        /// </summary>
        public Calendar Calendar { get; set; }

        /// <summary>
        /// Gets or sets the datagrid area
        /// </summary>
        public DataGrid DataGrid { get; set; }

        /// <summary>
        /// Date-time range filter inside the schedule view.
        /// </summary>
        public DateTimeRangeFilter DateTimeRangeFilter { get; set; }

        /// <summary>
        /// Search box in the schedule header filters.
        /// </summary>
        public SearchBox SearchBox { get; set; }
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="context">The context of this page object</param>
        public Schedule(PageContext context) : base(context)
        {
            // Built from the driver rather than RootElement, so the action bar is looked up
            // outside the schedule element.
            ActionBar = CreatePageObject<ActionBar>(Driver, null);
            // Grid and calendar are waited on until visible; the controls below are not.
            DataGrid = CreatePageObject<DataGrid>(DataGrid.Selector, RootElement, null, WaitMode.Visible);
            Calendar = CreatePageObject<Calendar>(Calendar.Selector, RootElement, null, WaitMode.Visible);
            DateTimeRangeFilter = CreatePageObject<DateTimeRangeFilter>(DateTimeRangeFilter.Selector, RootElement);
            // The calendar type list is the select list nested in the date-time range filter.
            CalendarTypeList = CreatePageObject<SelectList>($"torvonix-core-controls-datetimerangefilter {SelectList.Selector}", RootElement);
            // Both header lists share one selector and differ only by zero-based index, so index 1
            // is the second match and index 2 the third; reordering the header items swaps which
            // list each property binds to.
            ScheduleViewTypeList = CreatePageObject<SelectList>($".torvonix-core-business-controls-scheduleView-header-item {SelectList.Selector}", RootElement, index: 1);
            ScheduleViewSelectList = CreatePageObject<SelectList>($".torvonix-core-business-controls-scheduleView-header-item {SelectList.Selector}", RootElement, index: 2);
            // No root element is passed, so this selector carries the header-filters ancestor
            // itself.
            SearchBox = CreatePageObject<SearchBox>($"torvonix-core-business-controls-scheduleview-header-filters {SearchBox.Selector}");
        }
    }

}
