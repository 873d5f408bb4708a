using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Slider that shows details beside a list.
    /// </summary>
    public class InfoSlider : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-info-slider";

        public InfoSlider(PageContext context) : base(context) { }
    }
}
