using System;
using Torvonix.Foundation.BusinessObjects;
using OpenQA.Selenium;
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the core entity state model editor component
    /// </summary>
    public class EntityStateModelEditor : BasePageObject
    {
        /// <summary>
        /// Gets the selector for this page object
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-entityStateModelEditor";

        /// <summary>
        /// Initializes a new instance of the entity state model editor component
        /// </summary>
        /// <param name="context">The current context</param>
        public EntityStateModelEditor(PageContext context) : base(context)
        {
        }

        /// <summary>
        /// Gets the state model
        /// </summary>
        public StateModel StateModel
        {
            get
            {
                // Editor is found by data-propertyname, and a new page object is built on every
                // read, so the value always reflects the current page.
                return CreatePageObject<PropertyEditor<StateModel>>(By.CssSelector(PropertyEditor<StateModel>.Selector + "[data-propertyname='StateModel']")).Value;
            }
        }

        /// <summary>
        /// Gets the state model state
        /// </summary>
        public StateModelState StateModelState
        {
            get
            {
                // Same lookup as StateModel, keyed on the StateModelState property name.
                return CreatePageObject<PropertyEditor<StateModelState>>(By.CssSelector(PropertyEditor<StateModelState>.Selector + "[data-propertyname='StateModelState']")).Value;
            }
        }

        /// <summary>
        /// Gets whether state model field is visible or not
        /// </summary>
        public Boolean IsStateModelVisible => ElementExistsInDom(RootElement, By.CssSelector(PropertyEditor<StateModel>.Selector + "[data-propertyname='StateModel']"), timeout:TimeSpan.FromSeconds(5));

        /// <summary>
        /// Gets whether state model state field is visible or not
        /// </summary>
        public Boolean IsStateModelStateVisible => ElementExistsInDom(RootElement, By.CssSelector(PropertyEditor<StateModelState>.Selector + "[data-propertyname='StateModelState']"), timeout: TimeSpan.FromSeconds(5));
    }
}
