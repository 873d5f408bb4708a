/*
 * Counts and clicks the list items under the component's root. Both members query the items again
 * on every call, so they reflect the page at that moment.
 */
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// List of items (li.torvonix-core-controls-list-view-list-item).
    /// </summary>
    public class ListView : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-list-view";

        private const string ITEM_CSS_SELECTOR = "li.torvonix-core-controls-list-view-list-item";

        public int NumberOfItems => RootElement.FindElements(By.CssSelector(ITEM_CSS_SELECTOR)).Count;

        public ListView(PageContext context) : base(context) { }

        public void SelectItem(int index)
        {
            // The index is zero-based, and one at or past NumberOfItems throws
            // ArgumentOutOfRangeException from the collection indexer.
            Click(RootElement.FindElements(By.CssSelector(ITEM_CSS_SELECTOR))[index]);
        }
    }
}
