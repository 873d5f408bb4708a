/*
 * Wraps a property editor element around an input page object of type Y that reads and writes
 * values of T. Editor and both Value accessors create the input lazily from the type GetEditorType
 * returns, so a subclass can put in a different concrete control while callers still see Y. The
 * remaining members read the label, its styles, and the data-disabled, data-required and
 * data-label attributes of the root.
 */
using System;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    public class PropertyEditor<T, Y> : BasePageObject where Y : IInput<T>
    {
        #region Private Members
        /// <summary>
        /// Null until Editor or Value is first used, then reused for the life of this object.
        /// </summary>
        private Y input;
        private readonly string LABEL_CSS_SELECTOR = "div.torvonix-core-business-controls-property-field.property-label > div";
        #endregion

        #region Public Properties
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-propertyeditor";
            }
        }

        public string Label
        {
            get
            {
                string label = null;
                // Returns null when no label div exists under the root, instead of throwing.
                if(base.ElementExistsInDom(By.CssSelector(LABEL_CSS_SELECTOR)))
                {
                    label = RootElement.FindElement(By.CssSelector(LABEL_CSS_SELECTOR)).Text;
                }
                return label;
            }
        }

        public Y Editor
        {
            get
            {
                if (this.input == null)
                {
                    // The type from GetEditorType must be usable as Y, because the created object
                    // is stored as Y.
                    var editorType = this.GetEditorType();
                    this.input = this.CreatePageObject<Y>(editorType, context: this.RootElement);
                }
                return this.input;
            }
        }

        public T Value
        {
            get
            {
                // GetEditorType maps the type of the editor to the editor page object type, according to the type of T.
                if (this.input == null)
                {
                    var editorType = this.GetEditorType();
                    this.input = this.CreatePageObject<Y>(editorType, context: this.RootElement);
                }
                return this.input.Value;
            }
            set
            {
                // GetEditorType maps the type of the editor to the editor page object type, according to the type of T.
                if (this.input == null)
                {
                    var editorType = this.GetEditorType();
                    this.input = this.CreatePageObject<Y>(editorType, context: this.RootElement);
                }
                this.input.Value = value;
            }
        }
        #endregion

        #region Constructors

        public PropertyEditor(PageContext context) : base(context) { }

        #endregion

        #region Override Methods
        // For Property Editors, the page object type will be Y.
        // For other editors T type might not be an control, the Override should be used
        //Ex: Property Editor for a QueryObject will be created around a FindStatic popup.
        protected virtual Type GetEditorType()
        {
            return typeof(Y);
        }
        #endregion

        #region Public Methodos

        public bool IsValidatable()
        {
            return this.Editor is IInputValidated<T>;
        }

        public bool IsValid()
        {
            if (this.Editor is IInputValidated<T>)
            {
                // Editors that don't implement IInputValidated<T> always report valid;
                // IsValidatable tells the two cases apart.
                return ((IInputValidated <T>)this.Editor).IsValid;
            }
            else
            {
                return true;
            }
        }

        public bool IsEnabled()
        {
            // bool.Parse accepts true or false in any letter case and throws when the attribute is
            // absent or holds other text; IsRequired behaves the same.
            return !bool.Parse(RootElement.GetAttribute("data-disabled"));
        }

        public bool IsRequired()
        {
            return bool.Parse(RootElement.GetAttribute("data-required"));
        }

        /// <summary>
        /// Reads the data-label attribute, which can differ from the rendered text that Label
        /// returns.
        /// </summary>
        public string GetLabel()
        {
            return RootElement.GetAttribute("data-label");
        }
        #endregion
        public bool IsLabelVisible
        {
            get
            {
                // Checks only that the label element is in the DOM, not that it is displayed.
                return ElementExistsInDom(By.TagName("torvonix-core-controls-label"));
            }
        }

        public string[] LabelStyles
        {
            get
            {
                // Joins the label's style and alignment attributes with spaces removed, then
                // splits on semicolons. For example, style "color: red;" with alignment "left"
                // gives color:red and left.
                return (WaitFor(By.CssSelector(LABEL_CSS_SELECTOR + " label")).GetAttribute("style").Replace(" ", string.Empty)
                    + WaitFor(By.CssSelector(LABEL_CSS_SELECTOR + " label")).GetAttribute("alignment").Replace(" ", string.Empty)).Split(';');
            }
        }
    }
}
