using OpenQA.Selenium;
using System.Collections.Generic;

namespace Torvonix.Core.PageObjects
{
    /// <summary>
    /// What a page object needs to find its root element: the driver, where to look, the selector
    /// and the index among its matches.
    /// </summary>
    public class PageContext
    {
        public IWebDriver Driver { get; set; }

        /// <summary>
        /// Where the root element is looked for; the whole page when null.
        /// </summary>
        public ISearchContext SearchContext { get; set; }

        /// <summary>
        /// The root element's selector; the page object class's static Selector when null.
        /// </summary>
        public By Selector { get; set; }

        /// <summary>
        /// Zero-based index among the elements the selector matches.
        /// </summary>
        public int Index { get; set; }

        public WaitMode WaitMode { get; set; }

        /// <summary>
        /// Page objects handed in to the new page object.
        /// </summary>
        public IList<BasePageObject> Content { get; set; }

        public PageContext(IWebDriver driver)
        {
            Driver = driver;
        }
    }
}
