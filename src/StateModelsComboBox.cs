using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the core state models combobox component
    /// </summary>
    public class StateModelsComboBox : BasePageObject, IInput<Foundation.BusinessObjects.StateModel>
    {
        /// <summary>
        /// Gets the selector for this page object
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-statemodelscombobox";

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
                // Created once on first use and reused afterwards, so later reads see the element
                // found at that time.
                if(businessComboBox == null)
                {
                    businessComboBox = CreatePageObject<BusinessComboBox>(Business.Controls.PageObjects.Components.BusinessComboBox.Selector, RootElement);
                }
                return businessComboBox;
            }
        }

        /// <summary>
        /// Gets the state models combobox value
        /// Sets the state models combobox value
        /// </summary>
        public StateModel Value {
            get
            {
                // Only Name is filled, from the combobox's selected value; every other StateModel
                // member stays at its default.
                return new StateModel() { Name = BusinessComboBox.SelectedValue };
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
        /// <param name="context">The context of this page object</param>
        public StateModelsComboBox(PageContext context) : base(context)
        {
        }
    }
}
