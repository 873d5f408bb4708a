/*
 * Wraps a property that the page shows either as a read-only viewer or as an editor, and routes
 * reads and writes to whichever child is present. Both private checks first wait for either child
 * to exist and then test for their own, so Value and IsReadonly decide on the rendered state. Each
 * child property creates a new page object on every access.
 */
using System;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents a property editor containing an entity
    /// </summary>
    public class EntityPropertyEditor<T> : PropertyEditor<T>
    {
        public static string Selector => "torvonix-core-business-controls-entityPropertyEditor";

        /// <summary>
        /// Gets the property editor
        /// </summary>
        public PropertyEditor<T> PropertyEditor => CreatePageObject<PropertyEditor<T>>();

        /// <summary>
        /// Gets the property viewer
        /// </summary>
        public PropertyViewer<T> PropertyViewer => CreatePageObject<PropertyViewer<T>>();

        /// <summary>
        /// Gets / Sets the Property Value
        /// </summary>
        public new T Value
        {
            // The viewer is checked before the editor, so if both were present the viewer's value
            // is returned; if neither is present, it throws.
            get
            {
                if (IsShowingPropertyViewer())
                {
                    return PropertyViewer.Value;
                }
                if (IsShowingPropertyEditor())
                {
                    return PropertyEditor.Value;
                }
                throw new InvalidOperationException("EntityPropertyEditor is not showing either a PropertyViewer or a PropertyEditor");
            }
            // Writing works only while the editor is shown. When the viewer is shown the property
            // is read-only, so the setter throws.
            set
            {
                if (IsShowingPropertyEditor())
                {
                    PropertyEditor.Value = value;
                }
                else
                {
                    throw new InvalidOperationException("EntityPropertyEditor is not showing PropertyEditor");
                }
            }
        }

        /// <summary>
        /// Gets a bool determining if the property is read only
        /// </summary>
        /// <returns>true if readonly</returns>
        public bool IsReadonly()
        {
            var isShowingViewer = IsShowingPropertyViewer();
            var isShowingEditor = IsShowingPropertyEditor();

            // Exactly one of the two children must be present; both or neither is treated as an
            // invalid state.
            if (isShowingViewer && isShowingEditor)
            {
                throw new InvalidOperationException("EntityPropertyEditor is showing both the PropertyViewer and the PropertyEditor");
            }
            if (!isShowingViewer && !isShowingEditor)
            {
                throw new InvalidOperationException("EntityPropertyEditor is not showing either a PropertyViewer or a PropertyEditor");
            }
            return isShowingViewer;
        }

        public EntityPropertyEditor(PageContext context) : base(context)
        {
        }

        private bool IsShowingPropertyEditor()
        {
            try
            {
                // Waiting on the selector list, which matches either child, keeps the lookup below
                // from failing just because nothing has rendered yet.
                WaitFor(By.CssSelector($"{PropertyEditor<object>.Selector},{PropertyViewer<object>.Selector}"));
                RootElement.FindElement(By.CssSelector(PropertyEditor<T>.Selector));
                return true;
            }
            catch (NoSuchElementException)
            {

                // A missing editor is an expected outcome here, not an error.
                return false;
            }
        }
        private bool IsShowingPropertyViewer()
        {
            try
            {
                WaitFor(By.CssSelector($"{PropertyEditor<object>.Selector},{PropertyViewer<object>.Selector}"));
                RootElement.FindElement(By.CssSelector(PropertyViewer<T>.Selector));
                return true;
            }
            catch (NoSuchElementException)
            {
                return false;
            }
        }
    }
}
