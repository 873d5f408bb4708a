using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Button of an action bar, known by its data-id; Click() clicks it.
    /// </summary>
    public class ActionButton : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-action-button";

        public ActionButton(PageContext context) : base(context) { }

        public static string SelectorWithButtonId(string id)
        {
            return $"{Selector}[data-id='{id}']";
        }
    }
}
