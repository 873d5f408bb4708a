/*
 * Exposes the label component's visible text, read again from its root element each time Text is
 * got.
 */
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Text label.
    /// </summary>
    public class Label : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-label";

        public string Text => RootElement.Text;

        public Label(PageContext context) : base(context) { }
    }
}
