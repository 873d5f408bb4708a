using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Select whose options are all shown at once.
    /// </summary>
    public class SelectExpanded : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-select-expanded";

        public SelectExpanded(PageContext context) : base(context) { }
    }
}
