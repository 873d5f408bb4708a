using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Numeric input with up and down buttons.
    /// </summary>
    public class Spinner<T> : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-spinner";

        public Spinner(PageContext context) : base(context) { }
    }
}
