using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System;
using System.Linq;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
	/// <summary>
	/// Represents the FilterBar control.
	/// </summary>
	public class FilterBar :BasePageObject
    {
		/// <summary>
		/// Gets the selector.
		/// </summary>
		public static string Selector
		{
			get
			{
				return "torvonix-core-business-controls-filterbar";
			}
		}

		/// <summary>
		/// Gets the flag that indicate whether advanced filters are visible or not.
		/// </summary>
		public bool HasAdvancedFilters
		{
			get
			{
				// Present in the DOM counts as available, whether or not the button is displayed.
				return this.ElementExistsInDom(SELECTOR_ADVANCED_BUTTON);
			}
		}

		#region Constructors

		/// <summary>
		/// Constructor method.
		/// </summary>
		/// <param name="context"></param>
		public FilterBar(PageContext context) : base(context)
        {
        }

		#endregion

		/// <summary>
		/// Gets a page object filter from the filter bar.
		/// </summary>
		/// <typeparam name="T">Type of the filter to get; can be anything that inherits from <see cref="BasePageObject"/>.</typeparam>
		/// <param name="name">Name of the filter in the filter bar.</param>
		/// <returns></returns>
		public T GetFilter<T>(string name) where T : BasePageObject
		{
			// The name goes into the attribute selector as given, so a name containing a single
			// quote breaks the selector. WaitFor waits until the container appears.
			var filterContainer = this.WaitFor(By.CssSelector($"div.torvonix-core-business-controls-filterBar-item[data-name='{name}']"));
			// T is built inside the named container, so its own selector must match an element
			// within it.
			return CreatePageObject<T>(filterContainer);
		}

		/// <summary>
		/// Gets a search box from the filterBar.
		/// </summary>
		/// <param name="index">The index of the search in the filter bar; will be used if the name parameter is null. Defaults to zero.</param>
		/// <returns></returns>
		public SearchBox GetSearchBox(int index = 0)
		{
			// The index counts search boxes under the whole filter bar, not filter containers, so
			// other filter kinds do not shift it.
			return CreatePageObject<SearchBox>(index: index);
		}

		/// <summary>
		/// Gets a search box from the filter bar with a specific name.
		/// </summary>
		/// <param name="name">Search box name in the filter bar.</param>
		/// <returns></returns>
		public SearchBox GetSearchBox(string name)
		{
			return GetFilter<SearchBox>(name);
		}

		/// <summary>
		/// Gets a enum dropdown from the filter bar.
		/// </summary>
		/// <param name="index">Index of the enum dropdown in the filter bar; will be used if the name parameter is null. Defaults to zero.</param>
		/// <returns></returns>
		public EnumDropDown GetEnumDropDown(int index = 0)
		{
			return CreatePageObject<EnumDropDown>(index: index);
		}

		/// <summary>
		/// Gets a enum dropdown from the filter bar with a specific name.
		/// </summary>
		/// <param name="name">Enum drop down name in the filter bar.</param>
		/// <returns></returns>
		public EnumDropDown GetEnumDropDown(string name)
		{
			return GetFilter<EnumDropDown>(name);
		}

		/// <summary>
		/// Gets a lookup dropdown from the filter bar.
		/// </summary>
		/// <param name="index">Index of the lookup drop down in the filter bar; will be used if the name parameter is null. Defaults to zero.</param>
		/// <returns></returns>
		public LookupDropDown GetLookupDropDown(int index = 0)
		{
			return CreatePageObject<LookupDropDown>(index: index);
		}

		/// <summary>
		/// Gets a lookup dropdown from the filter bar with a specific name.
		/// </summary>
		/// <param name="name">Lookup drop down name in the filter bar.</param>
		/// <returns></returns>
		public LookupDropDown GetLookupDropDown(string name)
		{
			return GetFilter<LookupDropDown>(name);
		}

		/// <summary>
		/// Gets a find entity from the filter bar.
		/// </summary>
		/// <typeparam name="T">Type of the find entity to get. `This type has to match the type of the actual find entity object within the filter bar.`</typeparam>
		/// <param name="index">Index of the find entity in the filter bar; will be used if the name parameter is null. Defaults to zero.</param>
		/// <returns></returns>
		public FindEntity<T> GetFindEntity<T>(int index = 0) where T : Foundation.BusinessObjects.EntityBase
		{
			// T must match the type of the find entity actually on the page, as the type
			// parameter's doc notes.
			return CreatePageObject<FindEntity<T>>(index: index);
		}

		/// <summary>
		/// Open the advanced filters sub-menu on the finEntity.
		/// </summary>
		public void OpenAdvancedFilters()
		{
			// Fails through Click when the bar has no advanced mode; check HasAdvancedFilters
			// first.
			Click(SELECTOR_ADVANCED_BUTTON);
		}

		#region Selectors

		/// <summary>
		/// Advances filter button.
		/// </summary>
		public static readonly By SELECTOR_ADVANCED_BUTTON = By.CssSelector(".advanced-mode");

		#endregion
	}
}
