using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Vertical list of items (div.list-item) ending in a load-more row while more can be loaded.
    /// </summary>
    public class VerticalStepList : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-vertical-step-list";

        private const string ITEM_CSS_SELECTOR = "div.list-item:not(.load-more)";
        private const string LOAD_MORE_CSS_SELECTOR = "div.list-item.load-more";

        public VerticalStepList(PageContext context) : base(context) { }

        public bool HasMoreItemsToLoad => ElementExistsInDom(By.CssSelector(LOAD_MORE_CSS_SELECTOR));

        public int GetItemCount()
        {
            return RootElement.FindElements(By.CssSelector(ITEM_CSS_SELECTOR)).Count;
        }

        public void SelectItem(int index)
        {
            Click(RootElement.FindElements(By.CssSelector(ITEM_CSS_SELECTOR))[index]);
        }

        /// <summary>
        /// Clicks the load-more row and waits until more items are shown.
        /// </summary>
        public void LoadMoreItems()
        {
            var count = GetItemCount();
            Click(By.CssSelector(LOAD_MORE_CSS_SELECTOR));
            WaitFor(_ => GetItemCount() > count);
        }
    }
}
