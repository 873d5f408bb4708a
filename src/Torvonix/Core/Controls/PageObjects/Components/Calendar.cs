/*
 * Gives the calendar component's element tag as Selector and adds nothing else to its base page
 * object.
 */
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Calendar view.
    /// </summary>
    public class Calendar : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-calendar";

        public Calendar(PageContext context) : base(context) { }
    }
}
