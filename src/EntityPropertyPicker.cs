using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System.Linq;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// EntityPropertyPicker page object.
    /// </summary>
    public class EntityPropertyPicker : BasePageObject
    {
        #region Properties
        /// <summary>
        /// Gets the selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-entitypropertypicker";
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <param name="context">Wrapper around the IWebDriver context.</param>
        public EntityPropertyPicker(PageContext context): base(context)
        {

        }
        #endregion
        #region Methods
        /// <summary>
        /// Gets the control column view.
        /// </summary>
        public ColumnView ColumnView
        {
            get
            {
                // Built fresh on every access, so it reflects the columns currently shown.
                return CreatePageObject<ColumnView>();
            }
        }

        /// <summary>
        /// Selects a value from a specific column level.
        /// </summary>
        /// <param name="columnIndex">Column index - how far into nesting levels should be selected.</param>
        /// <param name="itemName">Name of the item for the selection.</param>
        /// <returns></returns>
        public bool SelectItem(int columnIndex, string itemName)
        {
            // Columns are zero-based nesting levels, so a parent must be selected before its child
            // column appears.
            return ColumnView.SelectRowByLabel(columnIndex, itemName);
        }
        #endregion
    }
}
