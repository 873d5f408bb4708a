using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents an instance of the EntityQueryList.
    /// </summary>
    public class EntityQueryList : BasePageObject
    {
        #region Properties

        /// <summary>
        /// Gets the selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                // Mixed-case tag selector, like some others in this folder.
                return "torvonix-core-business-controls-entityQueryList";
            }
        }

        /// <summary>
        /// Gets the <see cref="BusinessDataGrid"/> control.
        /// </summary>
        public BusinessDataGrid BusinessDataGrid
        {
            get
            {
                // A new grid wrapper on each read, with no caching.
                return CreatePageObject<BusinessDataGrid>();
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <param name="context">Wrapper around the IWebDriver context.</param>
        public EntityQueryList(PageContext context): base(context)
        {

        }
        #endregion
    }
}
