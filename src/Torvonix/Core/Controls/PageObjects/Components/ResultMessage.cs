using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Message telling the result of an action on a page.
    /// </summary>
    public class ResultMessage : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-result-message";

        public ResultMessage(PageContext context) : base(context) { }
    }
}
