using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using System.Threading;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents an instance of the EntityTile.
    /// </summary>
    public class EntityTile : BasePageObject
    {
		#region Properties

		/// <summary>
		/// Gets the selector.
		/// </summary>
		public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-entitytile";
            }
        }

		/// <summary>
		/// Gets the tile title, read from the tooltip.
		/// </summary>
		public string Title
		{
			get
			{
				// The title attribute holds the full text even when the visible header is
				// truncated. WaitFor retries until the element is found.
				return this.WaitFor((driver) => this.RootElement.FindElement(By.CssSelector(".torvonix-core-controls-tile-header-title")).GetAttribute("title"));
			}
		}

        /// <summary>
        /// Gets a value indicating whether the tile is selected or not.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                // The inner tile carries the selected attribute, not this root element; only the
                // lookup is waited for, since a wait on a bool would wait out false.
                var selected = this.WaitFor((driver) => this.RootElement.FindElement(By.CssSelector("torvonix-core-controls-tile"))).GetAttribute("selected");
                // Both a missing and an empty attribute count as not selected.
                return selected != null && !selected.Equals("");
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <param name="context">Wrapper around the IWebDriver context.</param>
        public EntityTile(PageContext context) : base(context)
        {
        }

		#endregion

		/// <summary>
		/// Clicks on the tile's root element.
		/// </summary>
		/// <param name="element">An optional element to click on.</param>
		/// <returns>The result of the underlying base Click call.</returns>
		public new IWebElement Click(IWebElement element = null)
		{
			// Passes sendKeysWorkAround false so that only a real click reaches the tile.
			var result = base.Click(element, sendKeysWorkAround: false);

			// Forcing a 0.3 second wait after clicking should force only one click event to be sent
			Thread.Sleep(300);

			return result;
		}

		/// <summary>
		/// Double clicks on the tile's root element.
		/// </summary>
		public void DoubleClick()
		{
			// Uses Actions because a double click cannot be made from two single Click calls
			// without the pause above.
			new Actions(Driver).DoubleClick(RootElement).Perform();
		}

		/// <summary>
		/// Right clicks on the tile, opening the context menu.
		/// </summary>
		public void ContextClick()
		{
			new Actions(Driver).ContextClick(RootElement).Perform();
		}
	}
}
