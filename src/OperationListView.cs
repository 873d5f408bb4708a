using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System.Collections.Generic;
using System.Linq;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the Operation List View Control.
    /// </summary>
    public class OperationListView : BasePageObject
    {
        #region Properties
        /// <summary>
        /// Gets the selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                // A custom tag name, unlike the class-based selectors of its items.
                return "torvonix-core-business-controls-operationlistview";
            }
        }

        /// <summary>
        /// Gets an object to manipulate the ListView.
        /// </summary>
        private ListView ListView
        {
            get
            {
                return CreatePageObject<ListView>();
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <param name="context">Wrapper around the IWebDriver context.</param>
        public OperationListView(PageContext context): base(context)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns a list of OperationListViewItem.
        /// </summary>
        /// <returns></returns>
        public List<OperationListViewItem> GetItems()
        {
            // Returns only operations already in the DOM at call time; the list is not cached.
            return CreatePageObjects<OperationListViewItem>().ToList();
        }

        /// <summary>
        /// Returns specific OperationListViewItem.
        /// </summary>
        /// <param name="index">index of the OperationListViewItem that we are looking, should start at 0.</param>
        /// <returns></returns>
        public OperationListViewItem GetItem(int index)
        {
            // Zero-based, as the parameter doc states; an index past the rendered items depends on
            // how CreatePageObject handles it.
            return CreatePageObject<OperationListViewItem>(index:index);
        }

        /// <summary>
        /// Gets the number of items displayed.
        /// </summary>
        public int NumberOfItems
        {
            get
            {
                // The count comes from the inner ListView, which may differ from GetItems().Count
                // if the two selectors match different elements.
                return this.ListView.NumberOfItems;
            }
        }
        #endregion
    }
}
