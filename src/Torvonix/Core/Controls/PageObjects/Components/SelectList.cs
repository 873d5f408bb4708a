using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// List of options shown as a select.
    /// </summary>
    public class SelectList : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-select-list";

        public SelectList(PageContext context) : base(context) { }
    }
}
