using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Collapsible panel with a header.
    /// </summary>
    public class PanelBar : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-panel-bar";

        public PanelBar(PageContext context) : base(context) { }
    }
}
