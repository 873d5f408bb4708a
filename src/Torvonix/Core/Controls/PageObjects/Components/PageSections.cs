using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// The collapsible sections of a page.
    /// </summary>
    public class PageSections : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-page-sections";

        public PageSections(PageContext context) : base(context) { }

        public PageSection GetSection(string id)
        {
            return CreatePageObject<PageSection>($"{PageSection.Selector}[data-id='{id}']");
        }
    }

    /// <summary>
    /// One section of a page; its content is rendered once it is expanded.
    /// </summary>
    public class PageSection : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-page-section";

        public PageSection(PageContext context) : base(context) { }

        /// <summary>
        /// Opens the section unless it is open already, and waits until it is.
        /// </summary>
        public void Expand()
        {
            if (RootElement.GetAttribute("aria-expanded") != "true")
            {
                Click(By.CssSelector(".page-section-header"));
                WaitFor(_ => RootElement.GetAttribute("aria-expanded") == "true");
            }
        }
    }
}
