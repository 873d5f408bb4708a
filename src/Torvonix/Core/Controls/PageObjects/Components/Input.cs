/*
 * Reads and writes a typed value through the component's input element. An input of type checkbox
 * maps to its checked state, and any other input maps to its text, converted to and from T with
 * the invariant culture.
 */
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System;
using System.Globalization;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Text input whose text is converted to and from T; a bool is shown as a check box.
    /// </summary>
    public class Input<T> : BasePageObject, IInput<T>
    {
        public static string Selector => "torvonix-core-controls-input";

        private IWebElement InputElement => WaitFor(By.TagName("input"));

        /// <summary>
        /// Empty text reads as default(T).
        /// </summary>
        public T Value
        {
            get
            {
                var input = InputElement;
                if (input.GetAttribute("type") == "checkbox")
                {
                    // The boxed Selected state is cast to T, so T must be bool, bool? or object
                    // here, or the cast throws InvalidCastException.
                    return (T)(object)input.Selected;
                }
                var text = input.GetAttribute("value");
                if (string.IsNullOrEmpty(text))
                {
                    return default(T);
                }
                // For a nullable T the conversion targets the underlying type, because
                // Convert.ChangeType can't build Nullable<>. For example, T int? with the text
                // "42" converts to int 42 and is then boxed into int?.
                var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                return (T)Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }
            set
            {
                var input = InputElement;
                if (input.GetAttribute("type") == "checkbox")
                {
                    // A click toggles, so it happens only when the state differs: setting true on
                    // a box that is already checked leaves it checked.
                    if (input.Selected != (bool)(object)value)
                    {
                        Click(input);
                    }
                    return;
                }
                input.Clear();
                // The invariant culture makes 1.5 type as "1.5" whatever the machine's culture,
                // matching how the getter parses it.
                input.SendKeys(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        public Input(PageContext context) : base(context) { }
    }
}
