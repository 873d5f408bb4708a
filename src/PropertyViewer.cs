/*
 * Reads property viewer elements. The base class gives the label, symbol and style lists, and
 * PropertyViewer<T> turns each displayed value into T. Value and Values both go through
 * DisplayValues, which waits for the value container and then returns every display-value element.
 * ReadValue then picks a reading method from each element's data-display-value-type and passes the
 * text through FromText. Navigation values of CoreBase types are the exception: a Navigation<T>
 * page object builds them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.Common.Base;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    public class PropertyViewer : BasePageObject
    {
        /// <summary>
        /// Matched case-sensitively by member name against data-display-value-type. ReadValue
        /// handles NO_VALUE, NAVIGATION, URL and HTML specially and reads the rest as plain text.
        /// </summary>
        public enum DisplayValueType
        {
            NO_VALUE,
            TEXT,
            NAVIGATION,
            URL,
            HTML,
            ENCAPSULATED_HTML,
            HEADER,
            CUSTOM
        }
        
        #region Protected Members

        protected readonly string LABEL_CSS_SELECTOR = "div.torvonix-core-business-controls-property-field.property-label > div";
        protected readonly string VALUE_CSS_SELECTOR = "div.torvonix-core-business-controls-property-field.property-value";
        protected readonly string DISPLAY_VALUE_TYPE_CSS_SELECTOR = "div.torvonix-core-business-controls-property-field.property-value > div[data-tag='display-value']";
        protected readonly string VALUE_TYPE_HTML_CSS_SELECTOR = "html > body";
        /// <summary>
        /// Finds the symbol anywhere below the value field, not only as a direct child.
        /// </summary>
        protected readonly string DISPLAY_SYMBOL_CSS_SELECTOR = "div.torvonix-core-business-controls-property-field.property-value div.symbol";
        #endregion

        #region Public Properties
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-propertyviewer";
            }
        }

        public string Label
        {
            get
            {
                try
                {
                    // A missing label element gives null rather than an exception; Symbol does the
                    // same.
                    return RootElement.FindElement(By.CssSelector(LABEL_CSS_SELECTOR)).Text;
                }
                catch (NoSuchElementException)
                {
                    return null;
                }
            }
        }

        public string Symbol
        {
            get
            {
                try
                {
                    return RootElement.FindElement(By.CssSelector(DISPLAY_SYMBOL_CSS_SELECTOR)).Text;
                }
                catch (NoSuchElementException)
                {
                    return null;
                }
            }
        }
        #endregion

        #region Constructors

        public PropertyViewer(PageContext context) : base(context) { }

        #endregion

        #region Public Methods

        public string[] LabelStyles
        {
            get
            {
                // For example, style "font-weight: bold;" with alignment "right" gives the parts
                // font-weight:bold and right.
                return (WaitFor(By.CssSelector(LABEL_CSS_SELECTOR + " label")).GetAttribute("style").Replace(" ", string.Empty)
                    + WaitFor(By.CssSelector(LABEL_CSS_SELECTOR + " label")).GetAttribute("alignment").Replace(" ", string.Empty)).Split(';');
            }
        }

        public string[] ViewerValueStyles
        {
            get
            {
                // Uses the same space stripping and split as LabelStyles, but for the value
                // field's style only; "color: red; width: 10px" gives color:red and width:10px.
                return WaitFor(By.CssSelector(VALUE_CSS_SELECTOR)).GetAttribute("style").Replace(" ", string.Empty).Split(';');
            }

        }
        #endregion

    }

    /// <summary>
    /// Property viewer whose value is read as T, according to how the value is displayed.
    /// </summary>
    public class PropertyViewer<T> : PropertyViewer
    {
        #region Public Properties
        /// <summary>
        /// The first displayed value; default(T) when the property has no value.
        /// </summary>
        public T Value
        {
            get
            {
                var displayValues = DisplayValues;
                // With no display-value elements this returns default(T) rather than throwing;
                // otherwise it reads only the first element.
                return displayValues.Count == 0 ? default(T) : ReadValue(displayValues[0]);
            }
        }

        /// <summary>
        /// Every displayed value, for a property holding several.
        /// </summary>
        public T[] Values
        {
            get
            {
                // Each display-value element is converted on its own, in document order; with
                // none, the array is empty.
                return DisplayValues.Select(ReadValue).ToArray();
            }
        }
        #endregion

        #region Constructors

        public PropertyViewer(PageContext context) : base(context) { }

        #endregion

        #region Public Methods
        public string GetLabel()
        {
            return RootElement.GetAttribute("data-label");
        }
        #endregion

        #region Private Methods
        private IList<IWebElement> DisplayValues
        {
            get
            {
                // Waiting on the value container first means FindElements, which returns an empty
                // list rather than throwing, runs only once the field has rendered.
                WaitFor(By.CssSelector(VALUE_CSS_SELECTOR));
                return RootElement.FindElements(By.CssSelector(DISPLAY_VALUE_TYPE_CSS_SELECTOR));
            }
        }

        /// <summary>
        /// Reads one display value by its data-display-value-type (TEXT when it has none).
        /// </summary>
        private T ReadValue(IWebElement displayValue)
        {
            DisplayValueType type;
            // An absent attribute, or a name that is not a member, falls back to TEXT.
            if (!Enum.TryParse(displayValue.GetAttribute("data-display-value-type"), out type))
            {
                type = DisplayValueType.TEXT;
            }
            switch (type)
            {
                case DisplayValueType.NO_VALUE:
                    return default(T);
                case DisplayValueType.NAVIGATION:
                    // Only T types assignable to CoreBase are built through Navigation<T>, which
                    // carries that constraint; other types read the link's text.
                    if (typeof(CoreBase).IsAssignableFrom(typeof(T)))
                    {
                        var navigationType = typeof(Navigation<>).MakeGenericType(typeof(T));
                        return CreatePageObject<IInputViewer<T>>(navigationType, context: displayValue).Value;
                    }
                    return FromText(displayValue.Text);
                case DisplayValueType.URL:
                    // The value is the link's href attribute, not its visible text.
                    return FromText(displayValue.FindElement(By.TagName("a")).GetAttribute("href"));
                case DisplayValueType.HTML:
                    // The HTML value is rendered in its own frame.
                    Driver.SwitchTo().Frame(displayValue.FindElement(By.TagName("iframe")));
                    try
                    {
                        return FromText(Driver.FindElement(By.CssSelector(VALUE_TYPE_HTML_CSS_SELECTOR)).Text);
                    }
                    finally
                    {
                        // The finally returns the driver to the parent frame even if the body
                        // lookup throws; without it, later lookups would run inside the iframe.
                        Driver.SwitchTo().ParentFrame();
                    }
                default:
                    return FromText(displayValue.Text);
            }
        }

        /// <summary>
        /// Converts the displayed text to T: an enum by member name, a class through its Value or
        /// Name property, anything else through Convert.
        /// </summary>
        private static T FromText(string text)
        {
            // Nullable types convert through their underlying type, so int? reads "42" as 42 and
            // empty text as null.
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type == typeof(string) || type == typeof(object))
            {
                // string and object get the raw text, which may be empty or null; every other type
                // turns empty text into default(T).
                return (T)(object)text;
            }
            if (string.IsNullOrEmpty(text))
            {
                return default(T);
            }
            if (type.IsEnum)
            {
                // Spaces are removed and case is ignored, so "in progress" matches a member named
                // InProgress.
                return (T)Enum.Parse(type, text.Replace(" ", string.Empty), true);
            }
            if (type.IsClass)
            {
                // Needs a parameterless constructor. The text goes into the Value property when
                // there is one, otherwise into Name.
                var target = Activator.CreateInstance(type);
                (type.GetProperty("Value") ?? type.GetProperty("Name")).SetValue(target, text);
                return (T)target;
            }
            // The invariant culture makes "3.5" read as 3.5 for double, whatever the machine's
            // culture.
            return (T)Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
