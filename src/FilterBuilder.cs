using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// This class represents the filter builder page object. 
    /// </summary>
    public class FilterBuilder : BasePageObject
    {
        /// <summary>
        /// Filter Builder Custom element name
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-filterbuilder";

        /// <summary>
        /// Returns the root node of the Filter (such node cannot be removed...)
        /// </summary>
        public FilterBuilderNode Node => CreatePageObject<FilterBuilderNode>();

        /// <summary>
        /// Basic constructor for the filter builder page object.
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public FilterBuilder(PageContext context) : base(context) { }
    }
}
