using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Options for a FilterNode (FilterGroup)
    /// </summary>
    public class FilterBuilderNodeOptions : MoreOptions //this option is used as a base class due to the user option being annotated with the help type, hence why we need more options
    {
        /// <summary>
        /// Options for filter node
        /// </summary>
        public class Options
        {
            /// <summary>
            /// These are the visible option labels passed to the MoreOptions base, so they must
            /// match the displayed text exactly.
            /// </summary>
            public const string AddGroup = "Add Group";
            public const string AddFilter = "Add Filter";
            public const string MoveUp = "Move Up";
            public const string MoveDown = "Move Down";
            public const string Delete = "Delete";
        }

        /// <summary>
        /// filter builder node options custom element select-support
        /// </summary>
        public new static string Selector => Torvonix.Core.Controls.PageObjects.Components.MoreOptions.Selector;

        /// <summary>
        /// Basic constructor for the filter builder node options page object.
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public FilterBuilderNodeOptions(PageContext context) : base(context) { }
    }
}
