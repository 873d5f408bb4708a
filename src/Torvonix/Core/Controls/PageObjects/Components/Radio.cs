using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System.Linq;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Group of radio buttons with numeric values.
    /// </summary>
    public class Radio : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-radio";

        /// <summary>
        /// The value of the checked button; setting checks the button with that value.
        /// </summary>
        public int Value
        {
            get { return int.Parse(RootElement.FindElements(By.CssSelector("input[type='radio']")).First(e => e.Selected).GetAttribute("value")); }
            set { Click(WaitFor(By.CssSelector($"input[type='radio'][value='{value}']"))); }
        }

        public Radio(PageContext context) : base(context) { }
    }
}
