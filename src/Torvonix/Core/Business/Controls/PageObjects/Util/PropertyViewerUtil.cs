using System;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Util
{
    /// <summary>
    /// A class to assist the use of PropertyViewer on Page objects.
    /// </summary>
    public class PropertyViewerUtil
    {
        /// <summary>
        /// Obtain an item from Property Viewer by selector.
        /// </summary>
        /// <typeparam name="T">The type associated with given item.</typeparam>
        /// <param name="selector">The selector of given element.</param>
        /// <returns>Given item based on specified selector.</returns>
        public static PropertyViewer<T> GetItem<T>(BasePageObject basePageObject, String selector)
        {
            // First matching viewer under the given page object's root.
            return basePageObject.CreatePageObject<PropertyViewer<T>>(selector, basePageObject.RootElement);
        }

        /// <summary>
        /// Obtain an item from Property Viewer by index.
        /// </summary>
        /// <typeparam name="T">The type associated with given item</typeparam>
        /// <param name="index">The indext of given element.</param>
        /// <returns>Given item based on specified selector.</returns>
        public static PropertyViewer<T> GetItem<T>(BasePageObject basePageObject, int index)
        {
            // No selector or root is passed, so PropertyViewer<T>'s own selector and default scope
            // apply; index is zero-based.
            return basePageObject.CreatePageObject<PropertyViewer<T>>(index:index);
        }

        /// <summary>
        /// Obtain an item from Property Viewer by selector and set the type who will fill.
        /// </summary>
        /// <typeparam name="T">The type associated with given item</typeparam>
        /// <param name="type">The type to identify the HTML Element</param>
        /// <param name="selector">The selector of given element.</param>
        /// <returns>Given item based on specified selector.</returns>
        public static PropertyViewer<T> GetItem<T>(BasePageObject basePageObject, String selector, Type type)
        {
            // Type is forwarded to choose the HTML element the viewer reads.
            return basePageObject.CreatePageObject<PropertyViewer<T>>(type, selector, basePageObject.RootElement);
        }

        /// <summary>
        /// Get selector from Form Element Role attribute.
        /// </summary>
        /// <param name="formElementRole">The form element role to retrieve the selector</param>
        /// <returns>The selector to use in a given component</returns>
        public static String getItemSelector(String formElementRole)
        {
            // Example: "Name" gives
            // torvonix-core-business-controls-propertyviewer[form-element-role='Name'].
            return getSelector(formElementRole, "form-element-role");
        }

        /// <summary>
        /// Get selector from a specific attribute or default attribute.
        /// </summary>
        /// <param name="content">The content of a specific attribute</param>
        /// <param name="attr">The specific attribute to search [Optional]</param>
        /// <returns>The selector to use in a given component</returns>
        public static String getSelector(String content, String attr = "data-tag")
        {
            // Same rules as the editor helper: content with a single quote breaks the selector.
            return String.Format("torvonix-core-business-controls-propertyviewer[{0}='{1}']", attr, content);
        }
    }
}
