using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System.Linq;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Columns of rows where choosing a row in one column fills the next.
    /// </summary>
    public class ColumnView : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-columnview";

        public ColumnView(PageContext context) : base(context) { }

        /// <summary>
        /// Clicks the row of the given column whose label is the given text; false when there is none.
        /// </summary>
        public bool SelectRowByLabel(int column, string label)
        {
            var columns = RootElement.FindElements(By.CssSelector("div.torvonix-core-controls-columnview-column"));
            if (column >= columns.Count)
            {
                return false;
            }
            var row = columns[column].FindElements(By.CssSelector(ColumnViewRow.Selector))
                .FirstOrDefault(r => r.FindElement(By.CssSelector(".row-label")).Text.Trim() == label);
            if (row == null)
            {
                return false;
            }
            Click(row);
            return true;
        }
    }
}
