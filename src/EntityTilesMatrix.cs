using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System.Collections.ObjectModel;
using System.Linq;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents an instance of the EntityTilesMatrix.
    /// </summary>
    public class EntityTilesMatrix : BasePageObject
    {
        /// <summary>
        /// Selector for the div that surrounds the loadMore text.
        /// </summary>
        private string loadMoreDivSelector = "div.loadMore";


        #region Properties

        /// <summary>
        /// Gets the selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-entitytilesmatrix";
            }
        }

        /// <summary>
        /// Gets a three-dimensional collection to retrieve the tiles based on their position on the 3d matrix. Null will be returend if the tiles matrix is not loaded. 
        /// The first dimension is the row, the second dimension is the columns and the third dimension is the tiles.
        /// </summary>
        public Collection<Collection<Collection<EntityTile>>> Matrix
        {
            get
            {
                // FindElements returns an empty collection rather than null, so in practice an
                // empty matrix comes back as empty, not as null.
                var rows = this.RootElement.FindElements(By.CssSelector(".torvonix-core-controls-entity-tiles-matrix-row"));
                if (rows != null)
                {
                    var matrix = new Collection<Collection<Collection<EntityTile>>>();
                    foreach (var row in rows)
                    {
                        var tileRow = new Collection<Collection<EntityTile>>();
                        var tileCells = row.FindElements(By.CssSelector(".torvonix-core-controls-entity-tiles-matrix-cell"));
                        foreach (var tileCell in tileCells)
                        {
                            // A cell can hold zero or more tiles; tiles are found only inside that
                            // cell.
                            var tileCol = new Collection<EntityTile>(this.CreatePageObjects<EntityTile>(tileCell).ToList());
                            tileRow.Add(tileCol);
                        }
                        matrix.Add(tileRow);
                    }
                    return matrix;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the placeholder text of a specific cell of the 2D matrix.
        /// </summary>
        /// <param name="rowIndex">The index of the row of the matrix.</param>
        /// <param name="columnIndex">The index of the column of the matrix.</param>
        /// <returns></returns>
        public string GetPlaceholder(int rowIndex, int columnIndex)
        {
            var rows = this.RootElement.FindElements(By.CssSelector(".torvonix-core-controls-entity-tiles-matrix-row"));
            // Bounds are checked against the current counts, but a negative index is not rejected.
            if (rows != null && rowIndex < rows.Count)
            {
                var tileCells = rows[rowIndex].FindElements(By.CssSelector(".torvonix-core-controls-entity-tiles-matrix-cell"));
                if (tileCells != null && columnIndex < tileCells.Count)
                {
                    var element = tileCells[columnIndex].FindElements(By.CssSelector(".torvonix-core-controls-entity-tiles-matrix-placeholder")).FirstOrDefault();
                    if (element == null)
                    {
                        return null;
                    }
                    return element.Text;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns if the "Load More" button is visible or not.
        /// </summary>
        /// <returns></returns>
        public bool IsLoadMoreVisible()
        {
            // Existence in the DOM is used as visibility; a hidden div still counts as visible.
            return this.ElementExistsInDom(By.CssSelector(this.loadMoreDivSelector));
        }

        /// <summary>
        /// Clicks the "Load More" button.
        /// </summary>
        public void ClickLoadMore()
        {
            // Does nothing when the button is absent, so callers cannot tell whether more tiles
            // were requested.
            if (this.IsLoadMoreVisible())
            {
                this.RootElement.FindElement(By.CssSelector(this.loadMoreDivSelector)).Click();
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <param name="context">Wrapper around the IWebDriver context.</param>
        public EntityTilesMatrix(PageContext context) : base(context)
        {
        }
        #endregion
    }
}
