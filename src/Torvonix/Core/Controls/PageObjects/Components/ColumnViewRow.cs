using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// One row of a column of a ColumnView.
    /// </summary>
    public class ColumnViewRow : BasePageObject
    {
        public static string Selector => "div.torvonix-core-controls-columnview-row";

        public ColumnViewRow(PageContext context) : base(context) { }
    }
}
