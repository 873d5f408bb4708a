/*
 * Checks the single property editors on the property-editors test page, finding each field through
 * the CSS selector that PropertyEditorFormUtil builds from a tag or from another attribute.
 * RoundTrip reads an editor's value, writes a new one, and reads it again through a fresh lookup.
 * It projects each value with a key so that arrays and business objects compare by one field.
 * Other tests cover explicit input types, label and validation state, the FormUtil and ViewerUtil
 * helpers, and the NotSupportedException for a type with no editor.
 */
using System;
using OpenQA.Selenium;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.Business.Controls.PageObjects.Util;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using Torvonix.Foundation.Common.Base;
using Torvonix.Foundation.Security;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    [Collection("Browser")]
    public class PropertyEditorTests
    {
        private readonly BrowserFixture browser;

        public PropertyEditorTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        /// <summary>
        /// Wraps the opened test page in a PropertyContainer, the form that all editor lookups in
        /// this class search.
        /// </summary>
        private PropertyContainer OpenForm()
        {
            return new PropertyContainer(new PageContext(browser.Open("property-editors.html")));
        }

        /// <summary>
        /// The expected before value is given already in key form, while after is projected through
        /// the key. The read-back uses a second GetPropertyEditor lookup, so the check covers what
        /// the page now holds, not just the first editor object.
        /// </summary>
        private static void RoundTrip<T>(PropertyContainer form, string tag, Func<T, object> key, object before, T after)
        {
            var editor = form.GetPropertyEditor<T>(PropertyEditorFormUtil.getSelector(tag));
            Assert.Equal(before, key(editor.Value));
            editor.Value = after;
            Assert.Equal(key(after), key(form.GetPropertyEditor<T>(PropertyEditorFormUtil.getSelector(tag)).Value));
        }

        [Fact]
        public void EachValueTypeRoundTripsThroughItsEditor()
        {
            var form = OpenForm();
            RoundTrip<string>(form, "Name", v => v, "Mixer Line 3", "Mixer Line 3B");
            RoundTrip<int>(form, "Capacity", v => v, 1200, 1500);
            RoundTrip<decimal>(form, "Tolerance", v => v, 0.25m, 0.5m);
            RoundTrip<bool>(form, "IsCritical", v => v, true, false);
            RoundTrip(form, "CommissionedOn", v => v, new DateTime(2021, 3, 15, 8, 30, 0), new DateTime(2024, 6, 1, 14, 45, 0));
            RoundTrip(form, "State", v => v, UniversalState.Active, UniversalState.Frozen);
            RoundTrip(form, "CleaningInterval", v => v, TimeSpan.FromHours(4), new TimeSpan(1, 6, 30, 0));
            // Arrays are joined with a bar, so the initial value is written in joined form, and
            // the new array must match element by element in order.
            RoundTrip(form, "Aliases", v => string.Join("|", v), "MX-3|Line 3", new[] { "MX-3", "M3", "Mixer 3" });
            RoundTrip(form, "Category", v => v.Value, "Production", new LookupTableValue { Value = "Storage" });
            RoundTrip(form, "OwnerRole", v => v.Name, "Operator", new Role { Name = "Supervisor" });
            RoundTrip(form, "StateModel", v => v.Name, "Equipment Lifecycle", new StateModel { Name = "Calibration" });
            RoundTrip(form, "StateModelState", v => v.Name, "Installed", new StateModelState { Name = "Retired" });
            RoundTrip(form, "Owner", v => v.UserName, "Ana Ribeiro", new User { UserName = "Bruno Costa" });
            // The Line field starts empty, so its entity name is expected to be an empty string.
            RoundTrip(form, "Line", v => v.Name, "", new Entity { Name = "Filling Station 1" });
        }

        [Fact]
        public void AClassWithNoEditorIsNotSupported()
        {
            // Reading Value for this type throws NotSupportedException even though the Name field
            // exists on the page.
            var editor = OpenForm().GetPropertyEditor<CoreBase>(PropertyEditorFormUtil.getSelector("Name"));
            Assert.Throws<NotSupportedException>(() => editor.Value);
        }

        [Fact]
        public void AnEditorWithAnExplicitInputReportsItsLabelStateAndValidation()
        {
            var driver = browser.Open("property-editors.html");
            // The second type argument fixes the input control used for the field, here a combo
            // box.
            var uiType = new PropertyEditor<string, ComboBox>(new PageContext(driver) { Selector = By.CssSelector(PropertyEditorFormUtil.getSelector("UIType")) });
            uiType.Value = "Grid";
            Assert.Equal("Grid", uiType.Value);
            Assert.Equal("UI Type", uiType.Label);
            Assert.Equal("UI Type", uiType.GetLabel());
            Assert.True(uiType.IsEnabled());
            Assert.True(uiType.IsRequired());
            Assert.True(uiType.IsLabelVisible);
            Assert.Equal(new[] { "color:red", "font-weight:bold", "left" }, uiType.LabelStyles);
            // A field that is not validatable is still expected to report valid.
            Assert.False(uiType.IsValidatable());
            Assert.True(uiType.IsValid());

            var serial = new PropertyEditor<string, Input<string>>(new PageContext(driver) { Selector = By.CssSelector(PropertyEditorFormUtil.getSelector("SerialNumber")) });
            // Without a label, the editor reports null for Label and the label is not visible.
            Assert.Null(serial.Label);
            Assert.False(serial.IsLabelVisible);
            Assert.False(serial.IsEnabled());
            Assert.False(serial.IsRequired());

            var line = new PropertyEditor<Entity, FindEntity<Entity>>(new PageContext(driver) { Selector = By.CssSelector(PropertyEditorFormUtil.getSelector("Line")) });
            Assert.True(line.IsValidatable());
            // The Line field is validatable and invalid while empty, and setting an entity makes
            // it valid.
            Assert.False(line.IsValid());
            line.Value = new Entity { Name = "Mixer Line 4" };
            Assert.True(line.IsValid());
        }

        [Fact]
        public void FormUtilGetsAndSetsTheRightEditor()
        {
            var form = OpenForm();
            // Appending a data-tag attribute to the editor's Selector narrows it to one entity
            // editor. Passing that type to SetItem and GetItem makes the helpers build that editor
            // kind.
            var description = $"{EntityPropertyEditor<string>.Selector}[data-tag='Description']";
            PropertyEditorFormUtil.SetItem(form, PropertyEditorFormUtil.getItemSelector("Name"), "Mixer Line 5");
            // The integer overloads address a field by position rather than by selector, and the
            // same position is read back below.
            PropertyEditorFormUtil.SetItem(form, 1, 1800);
            PropertyEditorFormUtil.SetItem(form, description, "Spare line", typeof(EntityPropertyEditor<string>));
            // getSelector with a second argument matches on that attribute instead, here the
            // label. The read below reaches the same field by its tag.
            PropertyEditorFormUtil.SetItem<string, ComboBox>(form, PropertyEditorFormUtil.getSelector("UI Type", "data-label"), "List");
            PropertyEditorFormUtil.SetItem<decimal, Input<decimal>>(form, 2, 0.75m);

            Assert.Equal("Mixer Line 5", PropertyEditorFormUtil.GetItem<string>(form, PropertyEditorFormUtil.getSelector("Name")).Value);
            Assert.Equal(1800, PropertyEditorFormUtil.GetItem<int>(form, 1).Value);
            var entityEditor = PropertyEditorFormUtil.GetItem<string>(form, description, typeof(EntityPropertyEditor<string>));
            Assert.IsType<EntityPropertyEditor<string>>(entityEditor);
            Assert.Equal("Spare line", entityEditor.Value);
            Assert.Equal("List", PropertyEditorFormUtil.GetItem<string, ComboBox>(form, PropertyEditorFormUtil.getSelector("UIType")).Value);
            Assert.Equal(0.75m, PropertyEditorFormUtil.GetItem<decimal, Input<decimal>>(form, 2).Value);
        }

        [Fact]
        public void ViewerUtilGetsTheRightViewer()
        {
            var form = OpenForm();
            // The viewer helpers mirror the editor helpers: an item selector, a position, an
            // explicit viewer type and a label attribute each reach a viewer.
            Assert.Equal(4711L, PropertyViewerUtil.GetItem<long>(form, PropertyViewerUtil.getItemSelector("Id")).Value);
            Assert.Equal("Equipment", PropertyViewerUtil.GetItem<string>(form, 1).Value);
            var createdBy = PropertyViewerUtil.GetItem<string>(form, PropertyViewerUtil.getSelector("CreatedBy"), typeof(PropertyViewer<string>));
            Assert.Equal("Ana Ribeiro", createdBy.Value);
            Assert.Equal("Created By", PropertyViewerUtil.GetItem<string>(form, PropertyViewerUtil.getSelector("Created By", "data-label")).GetLabel());
        }
    }
}
