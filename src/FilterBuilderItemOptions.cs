using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Options for the Filter Item
    /// </summary>
    public class FilterBuilderItemOptions : BasePageObject
    {
        /// <summary>
        /// filter builder item options custom element class
        /// </summary>
        public static string Selector => ".tools";

        /// <summary>
        /// Locators for the tool buttons inside the item options; all are resolved relative to this
        /// page object's root.
        /// </summary>
        public class Options
        {
            public static readonly By ExpandTools = By.CssSelector(".tool .tools-toggle");
            public static readonly By Delete = By.CssSelector(".tool .icon-core-st-sm-delete");
            public static readonly By Move_Down = By.CssSelector(".tool[data-action='move_down']");
            public static readonly By Move_Up = By.CssSelector(".tool[data-action='move_up']");
            public static readonly By Add_Filter = By.CssSelector(".tool[data-action='add_filter']");
        }

        /// <summary>
        /// Holds whether the options are expanded or not (hides itself when clicked)
        /// </summary>
        public bool IsExpanded => !ElementExistsInDom(Options.ExpandTools);

        /// <summary>
        /// Basic constructor for the filter builder item options page object.
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public FilterBuilderItemOptions(PageContext context) : base(context) { }

        /// <summary>
        /// Expands this since it hides after clicking something else.
        /// </summary>
        public void ExpandOptions()
        {
            // Clicking the toggle while it is already expanded is skipped, because the toggle is
            // no longer in the DOM once the tools are open.
            if (!IsExpanded)
            {
                Click(Options.ExpandTools);
                // Blocks until the toggle disappears, so the caller's next click finds the tool
                // buttons rendered.
                WaitFor<bool>((driver) => IsExpanded);
            }
        }

        /// <summary>
        /// Expands the tools
        /// </summary>
        public void ExpandTools()
        {
            // Passing the toggle locator makes Select skip ExpandOptions and click the toggle
            // directly.
            Select(Options.ExpandTools);
        }

        /// <summary>
        /// Selects an option and then expands itself
        /// </summary>
        /// <param name="selector"></param>
        public void Select(By selector)
        {
            // This compares By instances, which are equal here only because callers pass the
            // shared static locator from Options.
            if (selector != Options.ExpandTools)
            {
                // The tools hide after any other click, so they are reopened before every option
                // is clicked.
                ExpandOptions();
            }

            Click(selector);
        }
    }
}
