using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Button opening a menu of further options.
    /// </summary>
    public class MoreOptions : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-more-options";

        public MoreOptions(PageContext context) : base(context) { }
    }
}
