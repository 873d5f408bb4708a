using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the operation group item of a ServiceList.
    /// </summary>
    public class ServiceListItem : BasePageObject
    {
        #region Properties
        /// <summary>
        /// Gets the selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                // Leaves out the load-more row, which uses the same list-item class, so it is
                // never counted or indexed as a group.
                return "div.list-item:not(.load-more)";
            }
        }

        /// <summary>
        /// Gets the title of the group.
        /// </summary>
        public string Title
        {
            get
            {
                // textContent is read instead of Text so the value comes back even when the title
                // is hidden or clipped.
                return this.WaitFor(By.CssSelector(".item-content .text-container .title")).GetAttribute("textContent");
            }
        }

        /// <summary>
        /// Gets the description of the group.
        /// </summary>
        public string Description
        {
            get
            {
                return this.WaitFor(By.CssSelector(".item-content .text-container .description")).GetAttribute("textContent");
            }
        }
        #endregion

        #region Fields

        /// <summary>
        /// Gets the css of the changes navigation link in a service list item.
        /// </summary>
        protected readonly string CHANGES_CSS_SELECTOR = "";
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <param name="context">Wrapper around the IWebDriver context.</param>
        public ServiceListItem(PageContext context): base(context)
        {
        }
        #endregion
    }
}
