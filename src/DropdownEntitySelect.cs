/*
 * Wraps the dropdown entity select component and exposes its entity type filter as a dropdown page
 * object.
 */
using Torvonix.Core.PageObjects;
using Torvonix.Core.Controls.PageObjects.Components;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Dropdown entity select component
    /// </summary>
    public class DropdownEntitySelect : BasePageObject
    {
        /// <summary>
        /// The component css selector
        /// </summary>
        public static new string Selector { get { return "torvonix-core-business-controls-dropdownEntitySelect"; } }

        public DropdownEntitySelect(PageContext context) : base(context)
        {

        }

        public Torvonix.Core.Controls.PageObjects.Components.DropDown EntityTypeFilterDropdown
        {
            get
            {
                // A new page object is built on each read, located by the data-label attribute
                // 'entityTypesDropdown'.
                return CreatePageObject<Torvonix.Core.Controls.PageObjects.Components.DropDown>(By.CssSelector("[data-label='entityTypesDropdown']"));
            }
        }
    }
}
