using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System.Collections.Generic;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// This class represents the advanced filter bar page object. 
    /// </summary>
    public class FilterBarAdvanced : BasePageObject
    {
        /// <summary>
        /// fiter box advance custom element name
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-filterbar-advanced";

        /// <summary>
        /// get filder builder
        /// </summary>
        public FilterBuilder Filter => CreatePageObject<FilterBuilder>();

        /// <summary>
        /// get Execution View
        /// </summary>
        public ExecutionView ExecutionView => CreatePageObject<ExecutionView>();

        /// <summary>
        /// Basic constructor for the advanced filter bar page object.
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public FilterBarAdvanced(PageContext context) : base(context) { }

        /// <summary>
        /// apply filter
        /// </summary>
        public void Apply()
        {
            // All three buttons pass the same flag set to ClickButton, so Apply, Remove and Cancel
            // differ only in the button type; change the flags together to keep the bar's actions
            // consistent.
            ExecutionView.ClickButton(ButtonType.Apply, false, true, false, true);
        }

        /// <summary>
        /// remove the filters
        /// </summary>
        public void RemoveFilters()
        {
            // Uses the same flag set as Apply and Cancel.
            ExecutionView.ClickButton(ButtonType.Remove, false, true, false, true);
        }

        /// <summary>
        /// click cancel
        /// </summary>
        public void Cancel()
        {
            // Uses the same flag set as Apply and Remove.
            ExecutionView.ClickButton(ButtonType.Cancel, false, true, false, true);
        }
    }
}
