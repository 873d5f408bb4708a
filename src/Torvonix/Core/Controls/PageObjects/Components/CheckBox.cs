/*
 * Gives the check box component's element tag as Selector and adds nothing else to its base page
 * object.
 */
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Check box.
    /// </summary>
    public class CheckBox : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-checkbox";

        public CheckBox(PageContext context) : base(context) { }
    }
}
