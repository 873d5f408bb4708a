using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Filter by a range of dates and times.
    /// </summary>
    public class DateTimeRangeFilter : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-datetimerangefilter";

        public DateTimeRangeFilter(PageContext context) : base(context) { }
    }
}
