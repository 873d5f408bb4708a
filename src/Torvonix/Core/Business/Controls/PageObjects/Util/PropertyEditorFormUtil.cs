using System;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Util
{
    /// <summary>
    /// A class to assist the use of PropertyEditor on Page objects.
    /// </summary>
    public class PropertyEditorFormUtil
    {
        /// <summary>
        /// Obtain an item from Property Editor Form by selector.
        /// </summary>
        /// <typeparam name="T">The type associated with given item.</typeparam>
        /// <param name="selector">The selector of given element.</param>
        /// <returns>Given item based on specified selector.</returns>
        public static PropertyEditor<T> GetItem<T>(BasePageObject basePageObject, String selector)
        {
            // First matching editor under the given page object's root.
            return basePageObject.CreatePageObject<PropertyEditor<T>>(selector, basePageObject.RootElement);
        }

        /// <summary>
        /// Obtain an item from Property Editor Form by index.
        /// </summary>
        /// <typeparam name="T">The type associated with given item</typeparam>
        /// <param name="index">The indext of given element.</param>
        /// <returns>Given item based on specified selector.</returns>
        public static PropertyEditor<T> GetItem<T>(BasePageObject basePageObject, int index)
        {
            // No selector or root is passed, so PropertyEditor<T>'s own selector and the default
            // search scope apply; index is zero-based.
            return basePageObject.CreatePageObject<PropertyEditor<T>>(index:index);
        }

        /// <summary>
        /// Obtain an item from Property Editor Form by selector and set the type who will fill.
        /// </summary>
        /// <typeparam name="T">The type associated with given item</typeparam>
        /// <param name="type">The type to identify the HTML Element</param>
        /// <param name="selector">The selector of given element.</param>
        /// <returns>Given item based on specified selector.</returns>
        public static PropertyEditor<T> GetItem<T>(BasePageObject basePageObject, String selector, Type type)
        {
            // The type is passed through to choose which HTML element the editor drives.
            return basePageObject.CreatePageObject<PropertyEditor<T>>(type, selector, basePageObject.RootElement);
        }

        /// <summary>
        /// Obtain an item from Property Editor Form by selector.
        /// </summary>
        /// <typeparam name="T">The type associated with given item at first</typeparam>
        /// <typeparam name="Y">The type of InputControl</typeparam>
        /// <param name="basePageObject">The base page object</param>
        /// <param name="selector">The selector of given element.</param>
        /// <returns>Given item based on specified selector.</returns>
        public static PropertyEditor<T, Y> GetItem<T, Y>(BasePageObject basePageObject, String selector) where Y : IInput<T>
        {
            // Y picks the input control; the IInput<T> constraint keeps its value type equal to T.
            return basePageObject.CreatePageObject<PropertyEditor<T, Y>>(selector, basePageObject.RootElement);
        }

        /// <summary>
        /// Obtain an Options item from Calendar Schedule View Form by index.
        /// </summary>
        /// <typeparam name="T">The type associated with given item at first</typeparam>
        /// <typeparam name="Y">The type of InputControl</typeparam>
        /// <param name="index">The index from Option</param>
        /// <param name="basePageObject">The base page object</param>
        /// <returns>Given item based on specified selector.</returns>
        public static PropertyEditor<T, Y> GetItem<T, Y>(BasePageObject basePageObject, int index) where Y : IInput<T>
        {
            // Same as the index overload above, with the input control fixed to Y.
            return basePageObject.CreatePageObject<PropertyEditor<T, Y>>(index:index);
        }

        /// <summary>
        /// Fills given form with given value based on selector.
        /// </summary>
        /// <typeparam name="T">The type of item.</typeparam>
        /// <param name="selector">The selector of given item.</param>
        /// <param name="value">The value to be set.</param>
        public static void SetItem<T>(BasePageObject basePageObject, String selector, T value)
        {
            // A new page object is created on every call and the value is written without reading
            // it back.
            GetItem<T>(basePageObject, selector).Value = value;
        }

        /// <summary>
        /// Fills given form with given value based on index.
        /// </summary>
        /// /// <typeparam name="T">The type of item.</typeparam>
        /// <param name="index">The index of given item.</param>
        /// <param name="value">The value to be set.</param>
        public static void SetItem<T>(BasePageObject basePageObject, int index, T value)
        {
            // Index counts matches of PropertyEditor<T>'s selector, from zero.
            GetItem<T>(basePageObject, index).Value = value;
        }

        /// <summary>
        /// Fill the item by selector and set the type who will fill.
        /// </summary>
        /// <typeparam name="T">The type of item.</typeparam>
        /// <param name="selector">The selector of given item.</param>
        /// <param name="value">The value to be set.</param>
        /// <param name="type">The type to identify the HTML Element</param>
        public static void SetItem<T>(BasePageObject basePageObject, String selector, T value, Type type)
        {
            // Type is forwarded to GetItem so the value is written through the chosen element.
            GetItem<T>(basePageObject, selector, type).Value = value;
        }

        /// <summary>
        /// Fills given calendar schedular options with given value based on selector.
        /// </summary>
        /// <typeparam name="T">The type of item.</typeparam>
        /// <typeparam name="Y">The type of InputControl</typeparam>
        /// <param name="selector">The selector of given item.</param>
        /// <param name="value">The value to be set.</param>
        public static void SetItem<T, Y>(BasePageObject basePageObject, String selector, T value) where Y : IInput<T>
        {
            // Writes through the Y input control located by selector.
            GetItem<T, Y>(basePageObject, selector).Value = value;
        }

        /// <summary>
        /// Fills given calendar schedular options with given value based on index.
        /// </summary>
        /// <typeparam name="T">The type of item.</typeparam>
        /// <typeparam name="Y">The type of InputControl</typeparam>
        /// <param name="index">The index of element into iteration</param>
        /// <param name="value">The value to be set.</param>
        public static void SetItem<T, Y>(BasePageObject basePageObject, int index, T value) where Y : IInput<T>
        {
            // Writes through the Y input control at the zero-based index.
            GetItem<T,Y>(basePageObject, index).Value = value;
        }

        /// <summary>
        /// Get selector from Form Element Role attribute.
        /// </summary>
        /// <param name="formElementRole">The form element role to retrieve the selector</param>
        /// <returns>The selector to use in a given component</returns>
        public static String getItemSelector(String formElementRole)
        {
            // Example: "Name" gives
            // torvonix-core-business-controls-propertyeditor[form-element-role='Name'].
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
            // Example: getSelector("Name") gives
            // torvonix-core-business-controls-propertyeditor[data-tag='Name']. Content must not
            // contain a single quote, which ends the attribute value.
            return String.Format("torvonix-core-business-controls-propertyeditor[{0}='{1}']", attr, content);
        }
    }
}
