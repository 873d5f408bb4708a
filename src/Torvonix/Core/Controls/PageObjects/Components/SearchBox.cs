using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Search box of a list or grid.
    /// </summary>
    public class SearchBox : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-search-box";

        public SearchBox(PageContext context) : base(context) { }
    }
}
