using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents a strongly typed page object for the EnumComboBox.
    /// </summary>
    /// <typeparam name="T">The enum type of the combo box.</typeparam>
    public class EnumComboBox<T> : BasePageObject, IInput<T> where T : struct, IConvertible
    {
        #region Properties
        /// <summary>
        /// Gets the selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-enumComboBox";
            }
        }

        /// <summary>
        /// Gets the underlying combo box element id.
        /// </summary>
        public string Id
        {
            get
            {
                return ComboBox.Id;
            }
        }

        /// <summary>
        /// Gets/sets the selected value of the combo box.
        /// </summary>
        public T Value
        {
            get
            {
                // get the combo box value and parse it to the enum
                T value;
                // The TryParse result is ignored: text that does not parse yields default(T), the
                // zero-valued member. Matching ignores case.
                Enum.TryParse(ComboBox.Value, true, out value);

                return value;
            }
            set
            {
                // set the combo box text from the enum
                ComboBox.Value = value.ToString();
            }
        }

        /// <summary>
        /// Protected COMBO BOX instance.
        /// </summary>
        protected ComboBox ComboBox { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor method.
        /// <param name="context">Wrapper around the IWebDriver context.</param>
        /// </summary>
        public EnumComboBox(PageContext context): base(context)
        {
            // create the combo box
            this.ComboBox = CreatePageObject<ComboBox>();
        }
        #endregion
    }
}
