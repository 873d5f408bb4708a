using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using OpenQA.Selenium;
using OpenQA.Selenium.Remote;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Provides a representation of the propertiesEditor page object.
    /// The propertyEditor is a component that supports showing and editing entity properties.
    /// </summary>
    public class PropertiesEditor : BasePageObject
    {
        /// <summary>
        /// properties editor custom element name
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-propertiesEditor";

        /// <summary>
        /// Provides access to the propertiesEditor component.
        /// </summary>
        public PropertyContainer PropertyContainer
        {
            get
            {
                // Returns null when no container is rendered, so every accessor below that goes
                // through PropertyContainer throws NullReferenceException in that state.
                if (RootElement.FindElements(By.CssSelector(Torvonix.Core.Business.Controls.PageObjects.Components.PropertyContainer.Selector)).Count == 0)
                {
                    return null;
                }

                // The container is searched only below this editor's root, not across the whole
                // page.
                return CreatePageObject<PropertyContainer>(By.CssSelector(Torvonix.Core.Business.Controls.PageObjects.Components.PropertyContainer.Selector), RootElement);
            }
        }

        /// <summary>
        /// Retrieves the total amount of entries (amount of editors and viewers)
        /// </summary>
        public int PropertyEntriesCount => PropertyEditorCount + PropertyViewerCount;

        /// <summary>
        /// Retrieves the amount of editors in the properties editor
        /// </summary>
        public int PropertyEditorCount
        {
            get
            {
                // Counts only elements matching the editor selector; the generic argument matters
                // only if the selector depends on it.
                return RootElement.FindElements(By.CssSelector(PropertyEditor<object>.Selector)).Count;
            }
        }

        /// <summary>
        /// Retrieves the amount of viewers in the properties editor
        /// </summary>
        public int PropertyViewerCount
        {
            get
            {
                return RootElement.FindElements(By.CssSelector(PropertyViewer<object>.Selector)).Count;
            }
        }

        /// <summary>
        /// Basic constructor for PropertiesEditor page object.
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public PropertiesEditor(PageContext context) : base(context) { }

        /// <summary>
        /// Retrieves the HTML element that represents the PropertyViewer, 
        /// the PropertyViewer can find entity properties according to their type so that it can display their value.
        /// </summary>
        /// <param name="index">The Html element contains many properties in the properties editor, use index to find the type that you want to show.</param>
        /// <returns>HTML element represents PropertyViewer</returns>
        public PropertyViewer<T> GetPropertyViewer<T>(int index)
        {
            return PropertyContainer.GetPropertyViewer<T>(index);
        }
      
        /// <summary>
        /// Retrieves the remote web element that is the PropertyViewer host element and the <paramref name="selector"/> given as a parameter.
        /// </summary>
        /// <param name="selector">Selector to select the element targeted inside the propertyViewer</param>
        /// <returns></returns>
        public PropertyViewer<T> GetPropertyViewer<T>(string selector)
        {
            return PropertyContainer.GetPropertyViewer<T>(selector);
        }

        /// <summary>
        /// Retrieves the remote web element that is the PropertyEditor host element with a specified index.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="index">Index of the remote web element</param>
        /// <returns>Returns the remote web element with a specified index</returns>
        public PropertyEditor<T> GetPropertyEditor<T>(int index)
        {
            return PropertyContainer.GetPropertyEditor<T>(index);
        }

        /// <summary>
        /// Retrieves the remote web element that is the PropertyEditor host element with a specified label.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="label">Label of the remote web element</param>
        /// <returns>Returns the remote web element with a specified label</returns>
        public PropertyEditor<T> GetPropertyEditor<T>(string label)
        {
            return PropertyContainer.GetPropertyEditor<T>(label);
        }

        /// <summary>
        /// Retrieves the HTML element that represents the PropertyEditor 
        /// editor can create a editor according to entity property's type so that user can edit it.
        /// </summary>
        /// <param name="index">The Html element contains many properties in the properties editor, use index to focus the type that you want to edit.</param>
        /// <returns>HTML element represents PropertyEditor</returns>
        public PropertyEditor<T, Y> GetPropertyEditor<T, Y>(int index) where Y : IInput<T>
        {
            return PropertyContainer.GetPropertyEditor<T, Y>(index);
        }

        /// <summary>
        /// Gets the value of entry with the desired label.
        /// </summary>
        /// <param name="label">Label that identifies the desired entry to be retrieved</param>
        /// <returns>Value of the value of the entry with the specified label</returns>
        public T GetValue<T>(string label)
        {
            // Viewer is tested first, and IsViewerAtLabel is only the negation of IsEditorAtLabel,
            // so any label without an editor is read as a viewer; the later editor branch and the
            // throw are reached only if the two checks disagree.
            if (IsViewerAtLabel<T>(label)) { return GetPropertyViewer<T>(label).Value; }

            if (IsEditorAtLabel<T>(label)) { return GetPropertyEditor<T>(label).Value; }

            // Only thrown if neither check matches the label.
            throw new InvalidOperationException("EntityPropertyEditor is not showing either a PropertyViewer or a PropertyEditor");
        }

        /// <summary>
        /// Sets the value of the entry with the desired index.
        /// </summary>
        /// <param name="index">Index that identifies the desired entry to be set</param>
        public void SetValue<T>(int index, T value)
        {
            // IsEditorAtIndex throws ArgumentOutOfRangeException for an index beyond the entries
            // rather than falling through to this error. The index counts viewers too, while
            // GetPropertyEditor counts editors only: the editor's own index is the editors before it.
            if (IsEditorAtIndex(index)) { GetPropertyEditor<T>(Enumerable.Range(0, index).Count(IsEditorAtIndex)).Value = value; return; }

            throw new InvalidOperationException("EntityPropertyEditor is not showing PropertyEditor");
        }

        /// <summary>
        /// Sets the value of the entry with the desired label.
        /// </summary>
        /// <param name="label">Label that identifies the desired entry to be set</param>
        public void SetValue<T>(string label, T value)
        {
            // The label is appended directly to the editor selector, so it must be a CSS fragment
            // such as an attribute filter, not plain text.
            if (IsEditorAtLabel<T>(label)) { GetPropertyEditor<T>(label).Value = value; return; }

            throw new InvalidOperationException("EntityPropertyEditor is not showing PropertyEditor");
        }

        /// <summary>
        /// Returns if the entry with the given index is showing a PropertyEditor
        /// </summary>
        /// <param name="index">Index of the entry inside the EntityPropertyEditor</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// in the event the supplied index is out of range, an ArgumentOutOfRangeException will be thrown
        /// to reinforce that the method is simply calling/using the index paramater, so if an invalid supplied index -- 
        /// instead of returning false, which is something that is expected within the business logic of the api --
        /// the unit/function test calling the api can throw/detect an exception.
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// an internal exception is possible where one of the returned <see cref="RemoteWebElement"/>'s is not of type <see cref="RemoteWebElement"/>
        /// </exception>
        public bool IsEditorAtIndex(int index)
        {
            // Entries are listed in document order across both editors and viewers, so the index
            // counts both kinds. For example, with viewer, editor, viewer, index 1 is the editor.
            IList<OpenQA.Selenium.IWebElement> entries = RootElement.FindElements(By.CssSelector(PropertyEditor<object>.Selector + "," + PropertyViewer<object>.Selector));

            // A negative index is not checked here and fails at the indexer instead.
            if (index >= entries.Count) { throw new ArgumentOutOfRangeException("index"); }

            ReadOnlyCollection<IWebElement> editors = RootElement.FindElements(By.CssSelector(PropertyEditor<object>.Selector));

            // Both lists must hold RemoteWebElement so that the Equals comparison below matches
            // the same DOM node found by the two searches.
            if (!(entries.All(e => e is RemoteWebElement))) { throw new InvalidOperationException("Selenium's FindElements retrieved elements from the page that weren't of type RemoteWebElement when searching for all the properties entries"); }
            if (!(editors.All(e => e is RemoteWebElement))) { throw new InvalidOperationException("Selenium's FindElements retrieved elements from the page that weren't of type RemoteWebElement when searching for the PropertyEditor entries"); }

            RemoteWebElement requestedNode = entries[index] as RemoteWebElement;
            // An entry is an editor when the same element also appears in the editor-only search.
            return editors.Any(entry => entry.Equals(requestedNode));
        }

        /// <summary>
        /// Returns if the entry with the given label is showing a PropertyEditor
        /// </summary>
        /// <param name="selector">Label of the entry inside the PropertiesEditor</param>
        public bool IsEditorAtLabel<T>(string selector)
        {
            // The selector is joined with no separator, so it narrows the editor element itself.
            // For example, "[label='Name']" gives the editor selector followed by
            // "[label='Name']".
            IList<IWebElement> targetProperty = RootElement.FindElements(By.CssSelector(PropertyEditor<T>.Selector + selector));

            if (targetProperty != null && targetProperty.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns if the entry with the given index is a PropertyViewer
        /// </summary>
        /// <param name="index">Index of the entry inside the EntityPropertyEditor</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// in the event the supplied index is out of range, an ArgumentOutOfRangeException will be thrown
        /// to reinforce that the method is simply calling/using the index paramater, so if an invalid supplied index -- 
        /// instead of returning false, which is something that is expected within the business logic of the api --
        /// the unit/function test calling the api can throw/detect an exception.
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// an internal exception is possible where one of the returned <see cref="RemoteWebElement"/>'s is not of type <see cref="RemoteWebElement"/>
        /// </exception>
        public bool IsViewerAtIndex(int index)
        {
            // Any entry that is not an editor counts as a viewer; the range check in
            // IsEditorAtIndex still applies.
            return !IsEditorAtIndex(index);
        }

        /// <summary>
        /// Returns if the entry with the given label is a PropertyViewer
        /// </summary>
        /// <param name="label">Label of the entry inside the EntityPropertyEditor</param>
        public bool IsViewerAtLabel<T>(string label)
        {
            // True whenever no editor matches, including when the label matches nothing at all.
            return !IsEditorAtLabel<T>(label);
        }

        /// <summary>
        /// Get the field object by label
        /// </summary>
        /// <param name="label"></param>
        /// <returns>field object </returns>
        public BasePageObject GetFieldByLabel<T>(string label)
        {
            //search in Viewer
            for (int i = 0; i != PropertyViewerCount; ++i)
            {
                // The counts are read again on every loop pass, so each step queries the DOM
                // again.
                var viewer = PropertyContainer.GetPropertyViewer<T>(i);
                if (viewer.GetLabel() == label)
                {
                    return viewer;
                }
            }

            //search in Editor
            for (int i = 0; i != PropertyEditorCount; ++i)
            {
                var editor = PropertyContainer.GetPropertyEditor<T>(i);
                if (editor.GetLabel() == label)
                {
                    return editor;
                }
            }

            // Viewers are searched before editors; null means no entry has exactly this label.
            return null;
        }
    }
}
