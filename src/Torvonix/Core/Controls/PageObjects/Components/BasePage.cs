using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Frame of a page of the client.
    /// </summary>
    public class BasePage : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-base-page";

        public BasePage(PageContext context) : base(context) { }
    }
}
