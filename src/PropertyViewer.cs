using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Read-only view of a business property: label, symbol and value styles.
    /// </summary>
    public class PropertyViewer : BasePageObject
    {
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

        /// <summary>
        /// Returns null when no label is rendered instead of throwing.
        /// </summary>
        public string Label
        {
            get
            {
                try
                {
                    return RootElement.FindElement(By.CssSelector(LABEL_CSS_SELECTOR)).Text;
                }
                catch (NoSuchElementException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns null when the value has no unit symbol.
        /// </summary>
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

        /// <summary>
        /// Same joining as in the editor: style and alignment are glued together with spaces
        /// removed and then split on ';'.
        /// </summary>
        public string[] LabelStyles
        {
            get
            {
                return (WaitFor(By.CssSelector(LABEL_CSS_SELECTOR + " label")).GetAttribute("style").Replace(" ", string.Empty)
                    + WaitFor(By.CssSelector(LABEL_CSS_SELECTOR + " label")).GetAttribute("alignment").Replace(" ", string.Empty)).Split(';');
            }
        }

        public string[] ViewerValueStyles
        {
            get
            {
                // Spaces are removed before splitting, so "width: 10px; color: red" gives
                // ["width:10px", "color:red"].
                return WaitFor(By.CssSelector(VALUE_CSS_SELECTOR)).GetAttribute("style").Replace(" ", string.Empty).Split(';');
            }

        }
        #endregion

    }
}
