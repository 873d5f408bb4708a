using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System.Collections.Generic;
using System.Linq;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the Service List Control.
    /// </summary>
    public class ServiceList : BasePageObject
    {
        #region Properties
        /// <summary>
        /// Gets the selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                // A plain element selector, unlike the other page objects, which use a custom tag
                // name.
                return "div.verticalsteplist-container";
            }
        }

		/// <summary>
		/// Gets the instance of the VerticalStepList.
		/// </summary>
		private VerticalStepList VerticalStepList
		{
			get
			{
				// A new wrapper is built on each access, so nothing from an earlier page state is
				// reused.
				return CreatePageObject<VerticalStepList>();
			}
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Constructor method.
		/// </summary>
		/// <param name="context">Wrapper around the IWebDriver context.</param>
		public ServiceList(PageContext context): base(context)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Selects an item with the given <paramref name="index"/>.
        /// </summary>
        /// <param name="index">The index of the item to select.</param>
        /// <returns>Returns an instance of the <see cref="ServiceListItem"/> page object.</returns>
        public ServiceListItem SelectItem(int index)
        {
            // The index is passed unchanged both to the step list and to the item lookup below, so
            // both must count the same items from the same base.
            this.VerticalStepList.SelectItem(index);
            return CreatePageObject<ServiceListItem>(index: index);
        }

        /// <summary>
        /// Gets the total number of items displayed.
        /// </summary>
        public int NumberOfItems
        {
            get
            {
				return this.VerticalStepList.GetItemCount();
            }
        }

		/// <summary>
		/// Gets a value indicating whether there are more items to be loaded using the load more button.
		/// </summary>
		public bool HasMoreItemsToLoad
		{
			get
			{
				return this.VerticalStepList.HasMoreItemsToLoad;
			}
		}

		/// <summary>
		/// Gets the list of displayed <see cref="ServiceListItem"/>.
		/// </summary>
		public List<ServiceListItem> Items
        {
            get
            {
                // Only items currently in the DOM are returned; call LoadMoreItems first if later
                // groups are needed.
                return CreatePageObjects<ServiceListItem>().ToList();
            }
        }

		/// <summary>
		/// Loads more items by clicking the "Load More" button.
		/// </summary>
		public void LoadMoreItems()
		{
			this.VerticalStepList.LoadMoreItems();
        }
        #endregion
    }
}
