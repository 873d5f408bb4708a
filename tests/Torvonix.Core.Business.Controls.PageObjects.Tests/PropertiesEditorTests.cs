/*
 * Exercises PropertiesEditor, PropertyViewer, EntityPropertyEditor, EntityPropertiesEditor and
 * WizardEditAttributes against two test pages. The properties-editor page holds four entries in
 * mixed order, with a viewer first and an editor second. The tests reach those entries by index,
 * by data-name selector or by label. Editors accept values, while writing to a viewer or asking
 * about an unknown entry is expected to throw or return null. On the edit-attributes page,
 * attributes are set by part of their label on both tabs and then saved, and the toast lists every
 * attribute as the page received it.
 */
using System;
using OpenQA.Selenium;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    [Collection("Browser")]
    public class PropertiesEditorTests
    {
        private readonly BrowserFixture browser;

        public PropertiesEditorTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        [Fact]
        public void PropertiesEditorCountsReadsAndSetsMixedEntries()
        {
            var editor = new PropertiesEditor(new PageContext(browser.Open("properties-editor.html")));

            // Two editors plus two viewers make four entries. IsViewerAtIndex and IsEditorAtIndex
            // index over all four.
            Assert.Equal(2, editor.PropertyEditorCount);
            Assert.Equal(2, editor.PropertyViewerCount);
            Assert.Equal(4, editor.PropertyEntriesCount);
            Assert.True(editor.IsViewerAtIndex(0));
            Assert.True(editor.IsEditorAtIndex(1));
            Assert.Equal("SN-4471", editor.GetValue<string>("[data-name='SerialNumber']"));
            Assert.Equal(1200, editor.GetValue<int>("[data-name='Capacity']"));

            editor.SetValue("[data-name='Description']", "Spare mixing line");
            // SetValue by index counts over all four entries, so index 3 reaches the field that
            // GetPropertyEditor finds at editor index 1 below. GetPropertyEditor and
            // GetPropertyViewer each count only their own kind.
            editor.SetValue(3, 1500);
            Assert.Equal("Spare mixing line", editor.GetPropertyEditor<string>(0).Value);
            Assert.Equal(1500, editor.GetPropertyEditor<int, Input<int>>(1).Value);
            Assert.Equal("Weight", editor.GetPropertyViewer<string>(1).Label);
            Assert.Equal("Description", editor.GetPropertyEditor<string>("[data-name='Description']").Label);

            // GetFieldByLabel returns whichever kind of field owns the label, so the runtime type
            // shows whether a viewer or an editor matched.
            Assert.IsType<PropertyViewer<string>>(editor.GetFieldByLabel<string>("Weight"));
            Assert.IsType<PropertyEditor<string>>(editor.GetFieldByLabel<string>("Capacity"));
        }

        [Fact]
        public void PropertiesEditorRefusesViewersAndUnknownEntries()
        {
            var editor = new PropertiesEditor(new PageContext(browser.Open("properties-editor.html")));

            // Writing to a viewer fails whether it is found by selector or by index. Index 4 is
            // one past the last of the four entries.
            Assert.Throws<InvalidOperationException>(() => editor.SetValue("[data-name='Weight']", "900"));
            Assert.Throws<InvalidOperationException>(() => editor.SetValue(0, "SN-1"));
            Assert.Throws<ArgumentOutOfRangeException>(() => editor.IsEditorAtIndex(4));
            Assert.Throws<ArgumentOutOfRangeException>(() => editor.IsViewerAtIndex(4));
            // An unmatched label gives null rather than an exception.
            Assert.Null(editor.GetFieldByLabel<string>("Colour"));
        }

        [Fact]
        public void PropertyViewerReadsLabelSymbolAndStyles()
        {
            var editor = new PropertiesEditor(new PageContext(browser.Open("properties-editor.html")));

            var weight = editor.GetPropertyViewer<string>("[data-name='Weight']");
            Assert.Equal("Weight", weight.Label);
            Assert.Equal("kg", weight.Symbol);
            // LabelStyles lists the style declarations followed by the alignment word, and Equal
            // compares that exact sequence in order.
            Assert.Equal(new[] { "color:gray", "font-weight:bold", "right" }, weight.LabelStyles);
            Assert.Contains("text-align:right", weight.ViewerValueStyles);
            Assert.Contains("color:navy", weight.ViewerValueStyles);

            // A viewer without a unit symbol reports null, not an empty string.
            Assert.Null(editor.GetPropertyViewer<string>("[data-name='SerialNumber']").Symbol);
        }

        [Fact]
        public void EntityPropertyEditorReadsViewerOrEditorBySetMode()
        {
            var driver = browser.Open("properties-editor.html");
            var location = new EntityPropertyEditor<string>(new PageContext(driver));
            // Both page objects share one driver. Index 1 selects the second matching element,
            // while the first is in read mode.
            var operatorName = new EntityPropertyEditor<string>(new PageContext(driver) { Index = 1 });

            Assert.True(location.IsReadonly());
            Assert.Equal("Building B, Hall 2", location.Value);
            // Setting the value of a read-only entity editor throws instead of typing into the
            // viewer.
            Assert.Throws<InvalidOperationException>(() => location.Value = "Hall 3");

            Assert.False(operatorName.IsReadonly());
            Assert.Equal("Tom Berg", operatorName.Value);
            operatorName.Value = "Ana Ribeiro";
            Assert.Equal("Ana Ribeiro", operatorName.Value);
        }

        [Fact]
        public void EntityPropertiesEditorFindsLabelsAndValues()
        {
            var editor = new EntityPropertiesEditor(new PageContext(browser.Open("edit-attributes.html")));

            Assert.True(editor.ContainsLabel("Batch"));
            Assert.False(editor.ContainsLabel("Revision"));
            Assert.True(editor.ContainsValue("Resins"));
            Assert.False(editor.ContainsValue("Metals"));
            var items = editor.GetItems<string>(2);
            Assert.Equal(2, items.Count);
            Assert.Equal("Material Group", items[1].GetLabel());
        }

        [Fact]
        public void EntityAttributesEditSetsAndGetsByPartOfLabel()
        {
            var wizard = new WizardEditAttributes(new PageContext(browser.Open("edit-attributes.html")));
            var attributes = wizard.DefinitionAttributes;

            // The attribute is matched by a fragment of its label, so Batch here and Max Batch
            // below address the same field.
            attributes.SetAttributeValue("Batch", 300);
            Assert.Equal(300, attributes.GetAttributeValue<int>("Max Batch"));
            Assert.Equal("Resins", attributes.GetAttributeValue<string>("Group"));
            // No definition attribute label contains Revision, so the lookup gives null rather
            // than throwing.
            Assert.Null(attributes.GetAttributeValue<string>("Revision"));
        }

        [Fact]
        public void WizardEditAttributesEditsBothTabsAndSaves()
        {
            var driver = browser.Open("edit-attributes.html");
            var wizard = new WizardEditAttributes(new PageContext(driver));

            Assert.Equal(2, wizard.TabsCount());
            wizard.DefinitionAttributes.SetAttributeValue("Group", "Pigments");
            // The definition attribute is set before the switch, because afterwards its panel is
            // no longer displayed.
            wizard.SelectTab(WizardEditAttributesTab.Version);
            Assert.True(wizard.VersionAttributes.RootElement.Displayed);
            Assert.False(wizard.DefinitionAttributes.RootElement.Displayed);
            wizard.VersionAttributes.SetAttributeValue("Revision", "B");

            wizard.SaveAndClose();
            var toast = driver.FindElement(By.TagName("torvonix-core-controls-toast"));
            // The toast lists every attribute after the save, including ones the test never
            // touched, so those values come from the page as loaded.
            Assert.Equal("Saved: Max Batch Size=250; Material Group=Pigments; Revision=B; Change Reason=Initial release", toast.Text);
            // SaveAndClose also closes the wizard, so its root is no longer displayed.
            Assert.False(wizard.RootElement.Displayed);
        }
    }
}
