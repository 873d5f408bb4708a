using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents an operation in a list of operations displayed on the ListView
    /// </summary>
    public class OperationListViewItem : BasePageObject
    {
        #region Properties
        /// <summary>
        /// Gets the selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                // Matches the generic list-view item element, so it relies on being looked up
                // inside this view's root.
                return "li.torvonix-core-controls-list-view-list-item";
            }
        }

        /// <summary>
        /// Return whether the operation has changes or not.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                // FindElements is used so that no changes link gives zero instead of throwing.
                return this.RootElement.FindElements(By.CssSelector(CHANGES_CSS_SELECTOR)).Count > 0;
            }
        }

        /// <summary>
        /// Gets the name of the operation.
        /// </summary>
        public string Name
        {
            get
            {
                // textContent reads the name even when the element is not rendered visible.
                return this.RootElement.FindElement(By.CssSelector(".operation-name")).GetAttribute("textContent");
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Gets the css of the changes navigation link in a operation list item.
        /// </summary>
        protected readonly string CHANGES_CSS_SELECTOR = "a.changes-navigation";

        /// <summary>
        /// Gets the css of the expand icon in a operation item.
        /// </summary>
        protected readonly string EXPAND_CSS_SELECTOR = ".expand";

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <param name="context">Wrapper around the IWebDriver context.</param>
        public OperationListViewItem(PageContext context): base(context)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Opens the changes navigation page of the operation.
        /// </summary>
        public void OpenChanges()
        {
            // Throws through Click when the operation has no changes link; check HasChanges first.
            Click(By.CssSelector(this.CHANGES_CSS_SELECTOR));
        }

        /// <summary>
        /// Opens the changes viewer of the operation.
        /// </summary>
        public void Expand()
        {
            Click(By.CssSelector(this.EXPAND_CSS_SELECTOR));
        }
        #endregion
    }
}
