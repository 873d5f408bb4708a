using Torvonix.Core.PageObjects;
using Torvonix.Foundation.Common;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the EntityPropertyInput control.
    /// </summary>
    public class EntityPropertyInput : BasePageObject
    {
        /// <summary>
        /// Gets the selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-entitypropertyinput";
            }
        }

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="EntityPropertyInput"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public EntityPropertyInput(PageContext context) : base(context)
        {
        }
        #endregion

        /// <summary>
        /// Clicks the search element.
        /// </summary>
        public void ClickSearch()
        {
            // if edit is present, click on it
            if(this.ElementExistsInDom(By.CssSelector(".icon-core-st-sm-edit")))
            {
                // Once a property is chosen, the edit icon replaces the search button, so it is
                // tried first.
                Click(By.CssSelector(".icon-core-st-sm-edit"));
            }
            else
            {
                Click(By.CssSelector("button"));
            }
        }

        /// <summary>
        /// Chooses the property.
        /// </summary>
        /// <param name="list">The list.</param>
        public void ChooseProperty(params string[] list)
        {
            this.ClickSearch();
            // Built from the driver rather than this root, because the modal lies outside this
            // input.
            var page = CreatePageObject<EntityPropertyModal>(Driver);
            // Each name goes to the column whose index is its position, e.g. ("A","B") picks A in
            // column 0 and then B in column 1. The boolean result of SelectItem is ignored.
            for (int i = 0; i < list.Length; i++)
            {
                page.EntityPropertyPicker.SelectItem(i, list[i]);
            }
            page.ClickConfirm();
        }
    }
}
