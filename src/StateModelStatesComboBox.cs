using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the Core State Models State combobox
    /// </summary>
    public class StateModelStatesComboBox : BasePageObject, IInput<StateModelState>
    {
        /// <summary>
        /// Gets the selector for this page object
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-statemodelstatescombobox";

        /// <summary>
        /// Cached after first access.
        /// </summary>
        private BusinessComboBox businessComboBox;

        /// <summary>
        /// Gets the state models combobox select list
        /// </summary>
        public BusinessComboBox BusinessComboBox
        {
            get
            {
                // Created once on first use and reused afterwards.
                if (businessComboBox == null)
                {
                    // BusinessComboBox here resolves to the type's static Selector, not the
                    // property of the same name.
                    businessComboBox = CreatePageObject<BusinessComboBox>(BusinessComboBox.Selector, RootElement);
                }
                return businessComboBox;
            }
        }

        /// <summary>
        /// Gets the state models combobox value
        /// Sets the state models combobox value
        /// </summary>
        public StateModelState Value
        {
            get
            {
                // Only Name is filled, from the combobox's selected value.
                return new StateModelState() { Name = BusinessComboBox.SelectedValue };
            }
            set
            {
                // Selects by Name only; a null value throws NullReferenceException.
                BusinessComboBox.Select(value.Name);
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="context">The context of the page object</param>
        public StateModelStatesComboBox(PageContext context) : base(context)
        {
        }
    }
}
