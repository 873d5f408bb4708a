/*
 * Tests the attachments page object and its add wizard on attachments.html, whose first
 * attachments control holds three rows and whose second is empty. Each test reopens the page
 * through the shared BrowserFixture, so no state carries over between tests. The add wizard only
 * exists after the empty control's OpenAddWizardWhenEmpty, so WizardAttachments must be built
 * after that call: its constructor waits for its root element and throws on timeout.
 */
using System;
using System.Linq;
using OpenQA.Selenium;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    /// <summary>
    /// Shares the one BrowserFixture with the other Browser collection classes, whose tests
    /// therefore run one at a time on the same driver.
    /// </summary>
    [Collection("Browser")]
    public class AttachmentsTests
    {
        private readonly BrowserFixture browser;

        public AttachmentsTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        [Fact]
        public void AttachmentsFindControlsReadRowsAndSelectARow()
        {
            // With no selector or index given, the first element matching the class's static
            // Selector anywhere on the page becomes the root.
            var attachments = new EntityAttachments<Entity>(new PageContext(browser.Open("attachments.html")));

            Assert.False(attachments.CheckIfEmpty());
            Assert.Equal("Add", attachments.AddButton.RootElement.Text);
            Assert.Equal("Delete", attachments.DeleteButton.RootElement.Text);
            Assert.Equal("Open", attachments.OpenButton.RootElement.Text);
            Assert.Equal("View", attachments.ViewButton.RootElement.Text);
            Assert.Equal("Download", attachments.DownloadButton.RootElement.Text);
            Assert.Equal(3, attachments.Sources.NumberOfOptions);
            Assert.Equal(4, attachments.Types.DropDown.NumberOfOptions);
            Assert.Equal("search", attachments.SearchBox.RootElement.FindElement(By.TagName("input")).GetAttribute("type"));
            Assert.NotNull(attachments.DataGrid);

            var file = attachments.GetRow(0);
            // Assert.Equal on object arrays compares element by element with Equals, so Source
            // must come back as the enum and Size as an int, not as text.
            Assert.Equal(new object[] { "mixer-manual.pdf", "Manual", "Operating manual", WizardAttachmentSourceType.File, "PDF", 245760, new DateTime(2026, 3, 14, 9, 30, 0) },
                new object[] { file.Attachment, file.Type, file.Description, file.Source, file.FileFormat, file.Size, file.Date });
            var url = attachments.GetRow(2);
            // A URL row is expected to have an empty format and a null Size.
            Assert.Equal(new object[] { "https://docs.example.com/mixer-l3", "Drawing", "Layout drawing", WizardAttachmentSourceType.Url, "", null, new DateTime(2025, 11, 2, 16, 5, 0) },
                new object[] { url.Attachment, url.Type, url.Description, url.Source, url.FileFormat, url.Size, url.Date });

            attachments.SelectRow(1);
            // Reads aria-selected from each body row in order; after SelectRow(1) only the second
            // should be true.
            var selected = attachments.DataGrid.RootElement.FindElements(By.CssSelector("tbody > tr")).Select(r => r.GetAttribute("aria-selected"));
            Assert.Equal(new[] { "false", "true", "false" }, selected);
        }

        [Fact]
        public void EmptyAttachmentsHaveNoControlsAndOpenTheAddWizard()
        {
            var driver = browser.Open("attachments.html");
            // Index 1 picks the second, empty attachments control.
            var attachments = new EntityAttachments<Entity>(new PageContext(driver) { Index = 1 });

            Assert.True(attachments.CheckIfEmpty());
            Assert.All(new object[] { attachments.AddButton, attachments.DeleteButton, attachments.OpenButton, attachments.ViewButton,
                attachments.DownloadButton, attachments.Sources, attachments.Types, attachments.SearchBox, attachments.DataGrid }, Assert.Null);

            // The add wizard is absent until the add action runs; afterwards exactly one is
            // expected.
            Assert.Empty(driver.FindElements(By.CssSelector(WizardAttachments.Selector)));
            attachments.OpenAddWizardWhenEmpty();
            Assert.Single(driver.FindElements(By.CssSelector(WizardAttachments.Selector)));
        }

        [Fact]
        public void AttachmentsRowErrors()
        {
            var driver = browser.Open("attachments.html");
            var full = new EntityAttachments<Entity>(new PageContext(driver));
            var empty = new EntityAttachments<Entity>(new PageContext(driver) { Index = 1 });

            // A negative row index is expected to throw OverflowException, and selecting a row on
            // the empty control, whose DataGrid is null, NullReferenceException.
            Assert.Throws<OverflowException>(() => full.GetRow(-1));
            Assert.Throws<NullReferenceException>(() => empty.SelectRow(0));
        }

        [Fact]
        public void WizardAttachmentsSwitchesSourceAndReadsBackItsFields()
        {
            var driver = browser.Open("attachments.html");
            new EntityAttachments<Entity>(new PageContext(driver) { Index = 1 }).OpenAddWizardWhenEmpty();
            var wizard = new WizardAttachments(new PageContext(driver));

            Assert.Equal(WizardAttachmentSourceType.File, wizard.Source);
            // IsStepDisplayed returns null if the step is not shown within one second.
            Assert.NotNull(wizard.Wizard.IsStepDisplayed("attachment", 1));

            wizard.Source = WizardAttachmentSourceType.Url;
            Assert.Equal(WizardAttachmentSourceType.Url, wizard.Source);
            wizard.Url = "https://docs.example.com/pump-7";
            Assert.Equal("https://docs.example.com/pump-7", wizard.Url);
            // Switching to URL is expected to remove the file row from the page entirely; the
            // final check expects the reverse for the file source.
            Assert.Empty(driver.FindElements(By.CssSelector("div.file-and-browse-row")));

            wizard.Source = WizardAttachmentSourceType.File;
            wizard.File = "/data/pump-7-datasheet.pdf";
            wizard.Type = "Certificate";
            wizard.Description = "Supplier datasheet";
            Assert.Equal(new[] { "/data/pump-7-datasheet.pdf", "Certificate", "Supplier datasheet" }, new[] { wizard.File, wizard.Type, wizard.Description });
            Assert.Empty(driver.FindElements(By.CssSelector(".urlSelector")));
        }
    }
}
