/*
 * Tests the tile page objects on the tiles test page. It covers a single EntityTile and its click
 * actions, and EntityTilesMatrix as rows of cells holding tiles, placeholders and a load-more
 * button. It also covers EntityListView selection, checked through each item's aria-selected
 * attribute.
 */
using System.Linq;
using OpenQA.Selenium;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    [Collection("Browser")]
    public class TilesTests
    {
        private readonly BrowserFixture browser;

        public TilesTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        [Fact]
        public void TileReadsItsTitleAndTakesClicks()
        {
            var driver = browser.Open("tiles.html");
            // Index 1 picks the second tile on the page. Its double and context clicks write to
            // the log element, which is read after each action.
            var tile = new EntityTile(new PageContext(driver) { Index = 1 });
            var log = driver.FindElement(By.Id("log"));

            Assert.Equal("Filling Station 12 - High Speed Bottling", tile.Title);
            Assert.False(tile.IsSelected);
            tile.Click();
            Assert.True(tile.IsSelected);
            tile.DoubleClick();
            Assert.Equal("Opened Filling Station 12 - High Speed Bottling", log.Text);
            tile.ContextClick();
            Assert.Equal("Context menu of Filling Station 12 - High Speed Bottling", log.Text);
        }

        [Fact]
        public void MatrixGivesTheTilesOfEachCellAndLoadsMore()
        {
            var matrix = new EntityTilesMatrix(new PageContext(browser.Open("tiles.html")));
            // Projects the matrix to titles as rows, then cells, then tile titles, so the nested
            // arrays can be compared as a whole.
            string[][][] Titles() => matrix.Matrix.Select(r => r.Select(c => c.Select(t => t.Title).ToArray()).ToArray()).ToArray();
            var none = new string[0];

            Assert.Equal(new[] {
                new[] { new[] { "Mixer Line 3", "Filling Station 12 - High Speed Bottling" }, none, new[] { "Dosing Pump 7" } },
                new[] { none, new[] { "Packing Robot 2" }, none } }, Titles());
            Assert.Equal("No standby resources", matrix.GetPlaceholder(0, 1));
            // A cell that holds tiles has an empty placeholder, while the empty cell at row 0,
            // column 1 returns its placeholder text.
            Assert.Equal("", matrix.GetPlaceholder(0, 0));

            Assert.True(matrix.IsLoadMoreVisible());
            matrix.ClickLoadMore();
            Assert.False(matrix.IsLoadMoreVisible());
            var titles = Titles();
            Assert.Equal(new[] { "Labeler 9" }, titles[0][1]);
            Assert.Equal(new[] { "Conveyor 5" }, titles[1][0]);
            // Once load more fills that cell, its placeholder text becomes empty.
            Assert.Equal("", matrix.GetPlaceholder(0, 1));

            matrix.ClickLoadMore();
            // A second load more, with the button already hidden, leaves every title unchanged.
            Assert.Equal(titles, Titles());
        }

        [Fact]
        public void MatrixPlaceholderOutOfRangeOrMissingIsNull()
        {
            var matrix = new EntityTilesMatrix(new PageContext(browser.Open("tiles.html")));

            // Cell 0,2 has no placeholder element, and row 2 and column 3 lie outside the
            // two-by-three matrix. All three cases give null.
            Assert.Null(matrix.GetPlaceholder(0, 2));
            Assert.Null(matrix.GetPlaceholder(2, 0));
            Assert.Null(matrix.GetPlaceholder(0, 3));
        }

        [Fact]
        public void ListViewSelectsAnItem()
        {
            var driver = browser.Open("tiles.html");

            new EntityListView(new PageContext(driver)).SelectItem(1);

            var selected = driver.FindElements(By.CssSelector("li.torvonix-core-controls-list-view-list-item")).Select(li => li.GetAttribute("aria-selected"));
            // Only the second item's aria-selected becomes true, which shows that SelectItem takes
            // a zero-based index.
            Assert.Equal(new[] { "false", "true", "false" }, selected);
        }
    }
}
