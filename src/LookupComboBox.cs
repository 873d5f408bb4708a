/*
 * Exposes a lookup combo box as an IInput of LookupTableValue, reading and selecting through an
 * inner BusinessComboBox found under the root.
 */
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    public class LookupComboBox : BasePageObject, IInput<LookupTableValue>
    {
        #region Public Properties
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-lookupcombobox";
            }
        }

        private BusinessComboBox businessComboBox;
        public BusinessComboBox BusinessComboBox
        {
            get
            {
                // Created on first access and reused afterwards, so the inner combo box is located
                // once per LookupComboBox.
                if (businessComboBox == null)
                {
                    businessComboBox = CreatePageObject<BusinessComboBox>(Components.BusinessComboBox.Selector, context: RootElement);
                }
                return businessComboBox;
            }
        }

        public LookupTableValue Value
        {
            get
            {
                // Only the Value string is filled from the selected value; other members of the
                // returned object keep their defaults. The setter likewise uses only value.Value,
                // so value must not be null.
                return new LookupTableValue()
                {
                    Value = BusinessComboBox.SelectedValue
                };
            }
            set
            {
                BusinessComboBox.Select(value.Value);
            }
        }
        #endregion

        #region Constructors
        public LookupComboBox(PageContext context) : base(context) { }
        #endregion
    }
}
