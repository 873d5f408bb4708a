/*
 * Reads a row of tabs as its li elements and clicks one by its zero-based position.
 */
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System.Collections.Generic;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Row of tabs (li elements).
    /// </summary>
    public class TabsList : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-tabs-list";

        public IList<IWebElement> Items => RootElement.FindElements(By.TagName("li"));

        public TabsList(PageContext context) : base(context) { }

        public void SelectByIndex(int index)
        {
            // Items is queried again here, so an index at or past the current tab count throws
            // ArgumentOutOfRangeException.
            Click(Items[index]);
        }
    }
}
