using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System.Collections.Generic;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents either a group of filters or a filter
    /// </summary>
    public class FilterBuilderNode : BasePageObject
    {
        /// <summary>
        /// Filter Builder Node custom element name
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-filterbuildernode";

        /// <summary>
        /// gets the items (either other FilterBuilderNode or FilterBuilderItem) of the current group
        /// </summary>
        public IEnumerable<FilterBuilderItem> Items => CreatePageObjects<FilterBuilderItem>(OpenQA.Selenium.By.XPath("./div[contains(@class, 'torvonix-core-business-controls-filter-builder-node-main-container')]/div[contains(@class, 'group-content')]/div/div[contains(@class, 'group-item')]"));

        /// <summary>
        /// Recursively gets the options that the node has
        /// </summary>
        public FilterBuilderNodeOptions Options => CreatePageObject<FilterBuilderNodeOptions>(OpenQA.Selenium.By.XPath($"(.//{FilterBuilderNodeOptions.Selector})[last()]"));

        /// <summary>
        /// Basic constructor for the filter builder node page object.
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public FilterBuilderNode(PageContext context) : base(context) { }
    }
}
