using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System.Collections.Generic;
using System.Linq;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Info icon that opens a popover when clicked.
    /// </summary>
    public class PopOverInfo : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-popover-info";

        /// <summary>
        /// Page objects shown in the popover.
        /// </summary>
        public IList<BasePageObject> Content { get; } = new List<BasePageObject>();

        public bool IsPopOverOpen => RootElement.FindElements(By.CssSelector(PopOver.Selector)).Any(e => e.Displayed);

        public PopOver PopOver => CreatePageObject<PopOver>();

        public PopOverInfo(PageContext context) : base(context) { }
    }

    /// <summary>
    /// The popover of a PopOverInfo.
    /// </summary>
    public class PopOver : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-popover";

        public IList<BasePageObject> Content { get; } = new List<BasePageObject>();

        public ISearchContext Body => WaitFor(By.CssSelector("div.popover-body"));

        public PopOver(PageContext context) : base(context) { }
    }
}
