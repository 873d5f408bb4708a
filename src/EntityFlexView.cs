using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// component that renders how various entity Navigations are to be ordered
    /// </summary>
    public class EntityFlexView : BasePageObject
    {
        /// <summary>
        /// entity flex view element selector
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-entityFlexView";

        /// <summary>
        /// number of navigations inside the entity flex view
        /// </summary>
        public int Count
        {
            get
            {
                // Counts every navigation element below the root, including nested ones.
                return RootElement.FindElements(By.CssSelector("torvonix-core-business-controls-navigation")).Count;
            }
        }

        /// <summary>
        /// Basic constructor for EntityFlexView
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public EntityFlexView(PageContext context) : base(context) { }
    }
}
