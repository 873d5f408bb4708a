using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System.Linq;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Combo box: a text input with a list of entries (ul.k-list) that opens from its toggle.
    /// </summary>
    public class ComboBox : BasePageObject, IInput<string>
    {
        public static string Selector => "torvonix-core-controls-combobox";

        private IWebElement InputElement => WaitFor(By.CssSelector("input.k-input"));

        private IWebElement List => WaitFor(By.CssSelector("ul.k-list"));

        /// <summary>
        /// The id the client gives the combo box.
        /// </summary>
        public virtual string Id => RootElement.GetAttribute("data-id");

        /// <summary>
        /// Reads the input's text; setting selects the entry with that text.
        /// </summary>
        public string Value
        {
            get { return InputElement.GetAttribute("value"); }
            set { Select(value); }
        }

        /// <summary>
        /// Text of the selected entry, null when none is selected.
        /// </summary>
        public string SelectedValue => List.FindElements(By.CssSelector("li[aria-selected='true']")).FirstOrDefault()?.GetAttribute("textContent").Trim();

        public ComboBox(PageContext context) : base(context) { }

        /// <summary>
        /// Selects the entry whose text is the given one.
        /// </summary>
        public virtual void Select(string text)
        {
            Select(By.XPath($"li[normalize-space(.)={EscapeXPathText(text)}]"), true);
        }

        /// <summary>
        /// Selects the entry at the given position.
        /// </summary>
        public virtual void Select(int index = 0)
        {
            Select(By.XPath($"li[{index + 1}]"), true);
        }

        /// <summary>
        /// Clicks the element found from the list; opens the list first when openList is set.
        /// </summary>
        public void Select(By by, bool openList)
        {
            if (openList && !List.Displayed)
            {
                Click(By.CssSelector(".k-select"));
            }
            var list = List;
            Click(WaitFor(_ =>
            {
                var entry = list.FindElement(by);
                return entry.Displayed ? entry : null;
            }));
        }

        /// <summary>
        /// Types the text into the input instead of choosing an entry.
        /// </summary>
        public void Set(string text)
        {
            var input = InputElement;
            input.Clear();
            input.SendKeys(text);
        }
    }
}
