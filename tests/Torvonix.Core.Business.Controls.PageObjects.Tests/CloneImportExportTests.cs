/*
 * Drives the clone, import and export wizards on their own pages and checks what each page object
 * reads back and returns. Every test reopens its page through the shared BrowserFixture, so state
 * such as a finished clone does not carry into the next test. Wizard steps are reached by
 * ClickNextButton, with IsStepDisplayed waiting up to a second for the new step before that step's
 * controls are read. Tests that change process-wide state, the static DefaultTimeout or a
 * temporary file, restore it in a finally block so a failed assertion cannot affect later tests.
 */
using System;
using System.IO;
using OpenQA.Selenium;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.Business.Controls.PageObjects.Components.WizardExport;
using Torvonix.Core.PageObjects;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    [Collection("Browser")]
    public class CloneImportExportTests
    {
        private readonly BrowserFixture browser;

        public CloneImportExportTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        [Fact]
        public void CloneWizardClonesUnderTheTypedNameIntoTheChosenFolder()
        {
            var clone = new EntityCloneWizard(new PageContext(browser.Open("clone.html")));
            Assert.Equal("Mixer Line 3 (copy)", clone.Name.Value);
            clone.Name.Value = "Mixer Line 4";
            clone.Description.Value = "High shear mixer, line 4";
            Assert.Equal(new[] { "Mixer Line 4", "High shear mixer, line 4" }, new[] { clone.Name.Value, clone.Description.Value });

            // Selecting Production in the first column is expected to grow the column view from
            // three rows to five.
            Assert.Equal(3, clone.ColumnRowNumber);
            Assert.True(clone.ColumnView.SelectRowByLabel(0, "Production"));
            Assert.Equal(5, clone.ColumnRowNumber);

            // True here only means the click happened: the empty-name test also gets true with an
            // error shown, so success is checked through the navigation link and
            // ErrorMessageDisplayed.
            Assert.True(clone.ClickCloneButton());
            Assert.True(clone.NavigationToEntityExists("Mixer Line 4"));
            Assert.False(clone.NavigationToEntityExists("Mixer Line 3 (copy)"));
            Assert.False(clone.ErrorMessageDisplayed);
        }

        [Fact]
        public void CloneWithAnEmptyNameShowsAnErrorAndNoFinishButtonGivesFalse()
        {
            var clone = new EntityCloneWizard(new PageContext(browser.Open("clone.html")));
            Assert.False(clone.ErrorMessageDisplayed);
            clone.Name.Value = "";
            Assert.True(clone.ClickCloneButton());
            Assert.True(clone.ErrorMessageDisplayed);

            clone.Name.Value = "Mixer Line 5";
            Assert.True(clone.ClickCloneButton());
            // DefaultTimeout is static and read by every page object's waits, so it is cut to one
            // second only around the call expected to find no finish button, and restored in
            // finally for the rest of the run.
            var timeout = BasePageObject.DefaultTimeout;
            BasePageObject.DefaultTimeout = TimeSpan.FromSeconds(1);
            try
            {
                Assert.False(clone.ClickCloneButton());
            }
            finally
            {
                BasePageObject.DefaultTimeout = timeout;
            }
        }

        [Fact]
        public void ImportWizardImportsTheUploadedFileWithAChangeSet()
        {
            // UploadFile needs a real file on disk; it goes to the temp folder and is deleted in
            // finally even when an assertion fails.
            var path = Path.Combine(Path.GetTempPath(), "mixer-recipes.ircf");
            File.WriteAllText(path, "<package><recipe name=\"Mixer Line 3\"/></package>");
            try
            {
                var import = new ImportWizard(new PageContext(browser.Open("import.html")));
                Assert.NotNull(import.Wizard.IsStepDisplayed("files", 1));
                Assert.True(import.ClickBrowseFile());
                Assert.True(import.UploadFile(path));
                // The uploaded file's name, without its folder, is expected in the import file
                // list; the navigation check later uses the name without its extension.
                Assert.Equal("mixer-recipes.ircf", import.RootElement.FindElement(By.CssSelector(".import-files")).Text);

                import.AddChangeSet();
                Assert.True(import.ChangeSetSelector.CreateChangeSetButtonExist);

                Assert.True(import.ClickImportButton());
                Assert.True(import.NavigationToObjectExists("mixer-recipes"));
                Assert.False(import.ErrorMessageDisplayed);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ImportWithoutAFileShowsAnError()
        {
            var import = new ImportWizard(new PageContext(browser.Open("import.html")));
            Assert.False(import.ErrorMessageDisplayed);
            Assert.True(import.ClickImportButton());
            Assert.True(import.ErrorMessageDisplayed);
        }

        [Fact]
        public void ExportWizardTellsWhichStepItShows()
        {
            var export = new WizardExport(new PageContext(browser.Open("export.html")));
            // On the first step only item selection is available; the summary step shows the panel
            // bar; the file step shows neither.
            Assert.Equal(new[] { true, false }, new[] { export.CanSelectExportItems(), export.IsPanelBarShown() });
            export.Wizard.ClickNextButton();
            Assert.NotNull(export.Wizard.IsStepDisplayed("summary", 1));
            Assert.Equal(new[] { false, true }, new[] { export.CanSelectExportItems(), export.IsPanelBarShown() });
            export.Wizard.ClickNextButton();
            Assert.NotNull(export.Wizard.IsStepDisplayed("file", 1));
            Assert.Equal(new[] { false, false }, new[] { export.CanSelectExportItems(), export.IsPanelBarShown() });
        }

        [Fact]
        public void ExportSelectItemsWrapsTheGridOfTheChosenKind()
        {
            var step = new WizardExport(new PageContext(browser.Open("export.html"))).StepSelectItems;
            Assert.Equal("Search", step.SearchBox.RootElement.FindElement(By.TagName("input")).GetAttribute("placeholder"));
            // No grid is wrapped until a kind is chosen in the column view; each choice swaps the
            // wrapped grid, checked here by its first cell.
            Assert.Null(step.DatagridWrapper.GetWrappedDatagrid());

            Assert.True(step.ColumnView.SelectRowByLabel(0, "Equipment"));
            Assert.Equal("Mixer Line 3", step.DatagridWrapper.GetWrappedDatagrid().GetRow(0).GetColumn(0).Text);
            Assert.True(step.ColumnView.SelectRowByLabel(0, "Queries"));
            Assert.Equal("Open deviations", step.DatagridWrapper.GetWrappedDatagrid().GetRow(0).GetColumn(0).Text);
        }

        [Fact]
        public void ExportFileStepSetsAndReadsBackTheFile()
        {
            var export = new WizardExport(new PageContext(browser.Open("export.html")));
            // Two Next clicks reach the file step from the start.
            export.Wizard.ClickNextButton();
            export.Wizard.ClickNextButton();
            var step = export.StepFile;
            step.FileName.Value = "plant-2026";
            step.CompressFile.Value = true;
            Assert.Equal("plant-2026", step.FileName.Value);
            Assert.True(step.CompressFile.Value);
            Assert.Equal("plant-2026", step.PropertyContainer.GetPropertyEditor<string>().Value);
            // The widget's text is expected to add .zip to the name once compression is on.
            Assert.Equal("File: plant-2026.zip", step.BaseWidget.RootElement.Text);
        }

        [Fact]
        public void BusinessDataGridsGiveTheirRows()
        {
            var driver = browser.Open("export.html");
            var step = new WizardExport(new PageContext(driver)).StepSelectItems;
            step.ColumnView.SelectRowByLabel(0, "Equipment");
            // Built with no selector, so EntityQueryList and BusinessDataGrid each find their
            // element by class Selector anywhere on the page; GetRow(1) is the second row.
            var row = new EntityQueryList(new PageContext(driver)).BusinessDataGrid.DataGrid.GetRow(1);
            Assert.Equal(new[] { "Dosing Pump 7", "Pump", "Created" }, new[] { row.GetColumn(0).Text, row.GetColumn(1).Text, row.GetColumn(2).Text });

            step.ColumnView.SelectRowByLabel(0, "Queries");
            row = new BusinessDataGrid(new PageContext(driver)).DataGrid.GetRow(1);
            Assert.Equal(new[] { "Due calibrations", "Instruments due this month" }, new[] { row.GetColumn(0).Text, row.GetColumn(1).Text });
        }
    }
}
