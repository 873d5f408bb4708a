using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Data grid: a table whose body rows are the records.
    /// </summary>
    public class DataGrid : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-datagrid";

        public DataGrid(PageContext context) : base(context) { }

        /// <summary>
        /// Clicks the row at the given position, which selects it.
        /// </summary>
        public void SelectRow(int index)
        {
            Click(GetRowElement((uint)index));
        }

        /// <summary>
        /// The row at the given position; its columns are counted from firstColumn on, so that
        /// leading columns such as a selection column are skipped.
        /// </summary>
        public DataGridRow GetRow(uint index, int firstColumn = 0)
        {
            return new DataGridRow(GetRowElement(index), firstColumn);
        }

        private IWebElement GetRowElement(uint index)
        {
            return WaitFor(_ =>
            {
                var rows = RootElement.FindElements(By.CssSelector("tbody > tr"));
                return rows.Count > index ? rows[(int)index] : null;
            });
        }
    }

    /// <summary>
    /// One row of a DataGrid.
    /// </summary>
    public class DataGridRow
    {
        private readonly IWebElement row;
        private readonly int firstColumn;

        public DataGridRow(IWebElement row, int firstColumn)
        {
            this.row = row;
            this.firstColumn = firstColumn;
        }

        /// <summary>
        /// The cell of the given column.
        /// </summary>
        public IWebElement GetColumn(int column)
        {
            return row.FindElements(By.TagName("td"))[column + firstColumn];
        }
    }
}
