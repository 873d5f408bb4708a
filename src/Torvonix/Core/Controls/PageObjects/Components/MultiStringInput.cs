/*
 * Maps the component's textarea to an array of strings, one string per line.
 */
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Input of several strings, one a line.
    /// </summary>
    public class MultiStringInput : BasePageObject, IInput<string[]>
    {
        public static string Selector => "torvonix-core-controls-multistringinput";

        public string[] Value
        {
            get
            {
                // Splits on both CRLF and LF and drops empty entries. For example, "a\n\nb" reads
                // as ["a","b"] and a blank textarea reads as an empty array, so blank lines that
                // were set are not read back.
                return WaitFor(By.TagName("textarea")).GetAttribute("value")
                    .Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            set
            {
                var textArea = WaitFor(By.TagName("textarea"));
                textArea.Clear();
                // Lines are joined with LF, so an empty array leaves the textarea cleared.
                textArea.SendKeys(string.Join("\n", value));
            }
        }

        public MultiStringInput(PageContext context) : base(context) { }
    }
}
