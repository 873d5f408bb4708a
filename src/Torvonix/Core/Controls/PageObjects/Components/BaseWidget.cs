using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Widget frame of a dashboard.
    /// </summary>
    public class BaseWidget : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-base-widget";

        public BaseWidget(PageContext context) : base(context) { }
    }
}
