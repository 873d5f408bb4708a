/*
 * Wraps an entity property element and forwards its single and multiple values to the inner
 * PropertyViewer<T>, which does the conversion of the displayed text to T.
 */
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    public class EntityPropertyViewer<T> : BasePageObject, IInputViewer<T>
    {
        public PropertyViewer<T> PropertyViewer { get; protected set; }

        #region Public Properties
        public T Value
        {
            get
            {
                return this.PropertyViewer.Value;
            }
        }

        public T[] Values
        {
            get
            {
                return this.PropertyViewer.Values;
            }
        }

        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-entityPropertyViewer";
            }
        }
        #endregion

        #region Constructors
        public EntityPropertyViewer(PageContext context) : base(context)
        {
            // The inner viewer is created only when a property viewer element exists under the
            // root at construction. Otherwise PropertyViewer stays null, and Value and Values have
            // nothing to forward to.
            if (this.ElementExistsInDom(this.RootElement, By.CssSelector(PropertyViewer<T>.Selector)))
            {
                PropertyViewer = this.CreatePageObject<PropertyViewer<T>>();
            }
        }
        #endregion

        #region Public Static Methods
        /// <summary>
        /// The name is placed between single quotes exactly as given, with no escaping.
        /// </summary>
        public static string GenerateSelectorForPropertyName(string propertyName)
        {
            // e.g. "Name" gives
            // torvonix-core-business-controls-entityPropertyViewer[data-propertyname='Name'].
            return string.Format("{0}[data-propertyname='{1}']", EntityPropertyViewer<T>.Selector, propertyName);
        }
        #endregion

    }

}
