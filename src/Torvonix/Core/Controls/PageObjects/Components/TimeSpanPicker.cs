/*
 * Reads and writes a duration as text in the component's input, using the invariant culture in
 * both directions.
 */
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System;
using System.Globalization;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Picker of a duration, written in its input as [d.]hh:mm:ss.
    /// </summary>
    public class TimeSpanPicker : BasePageObject, IInput<TimeSpan>
    {
        public static string Selector => "torvonix-core-controls-timespanpicker";

        public TimeSpan Value
        {
            get
            {
                // TimeSpan.Parse throws FormatException on an empty or malformed value, and
                // OverflowException on a component out of range.
                return TimeSpan.Parse(WaitFor(By.TagName("input")).GetAttribute("value"), CultureInfo.InvariantCulture);
            }
            set
            {
                var input = WaitFor(By.TagName("input"));
                input.Clear();
                // The "c" format writes 1 day, 2 hours and 3 minutes as "1.02:03:00", which the
                // getter's Parse reads back to the same value.
                input.SendKeys(value.ToString("c", CultureInfo.InvariantCulture));
            }
        }

        public TimeSpanPicker(PageContext context) : base(context) { }
    }
}
