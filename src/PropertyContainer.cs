/*
 * Builds the property viewers and editors inside a property container, either by position or by
 * CSS selector.
 */
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    public class PropertyContainer : BasePageObject
    {
        #region Public Properties

        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-propertycontainer";
            }
        }

        #endregion

        #region Constructors

        public PropertyContainer(PageContext context) : base(context) { }

        #endregion

        #region Public Methods
        /// <summary>
        /// Index 0, the default, picks the first match; the wait mode is passed on positionally to
        /// CreatePageObject together with the index.
        /// </summary>
        public PropertyViewer<T> GetPropertyViewer<T>(int index = 0, WaitMode waitmode = default(WaitMode))
        {
            return CreatePageObject<PropertyViewer<T>>(waitmode, index);
        }

        public PropertyEditor<T> GetPropertyEditor<T>(int index = 0)
        {
            return CreatePageObject<PropertyEditor<T>>(index: index);
        }

        public PropertyViewer<T> GetPropertyViewer<T>(string selector)  
        {
            return CreatePageObject<PropertyViewer<T>>(selector);
        }

        public PropertyEditor<T> GetPropertyEditor<T>(string selector)
        {
            return CreatePageObject<PropertyEditor<T>>(selector);
        }

        /// <summary>
        /// Lets the caller fix the editor page object type Y, which must implement IInput&lt;T&gt;.
        /// The other GetPropertyEditor overloads use PropertyEditor&lt;T&gt;, which picks the
        /// editor from T.
        /// </summary>
        public PropertyEditor<T, Y> GetPropertyEditor<T, Y>(int index = 0) where Y : Core.Controls.PageObjects.Components.IInput<T>
        {
            return CreatePageObject<PropertyEditor<T, Y>>(index: index);
        }
        #endregion
    }
}
