using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Modal dialog with buttons known by their ids.
    /// </summary>
    public class Dialog : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-dialog";

        public Dialog(PageContext context) : base(context) { }

        public bool ClickOkButton()
        {
            return ClickButtonById("ok");
        }

        public virtual bool ClickCancelButton()
        {
            return ClickButtonById("cancel");
        }

        /// <summary>
        /// Clicks the dialog's button with the given id; false when it has none.
        /// </summary>
        public bool ClickButtonById(string id)
        {
            var buttons = RootElement.FindElements(By.Id(id));
            if (buttons.Count == 0)
            {
                return false;
            }
            Click(buttons[0]);
            return true;
        }
    }
}
