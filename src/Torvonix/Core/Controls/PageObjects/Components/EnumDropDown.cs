using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Dropdown of the members of an enum.
    /// </summary>
    public class EnumDropDown : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-enum-dropdown";

        public EnumDropDown(PageContext context) : base(context) { }
    }
}
