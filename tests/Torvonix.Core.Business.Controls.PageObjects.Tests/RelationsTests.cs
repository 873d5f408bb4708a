/*
 * Tests the relations page objects on the relations test page. EntityRelations pairs a column view
 * of relation types with a data grid of related entities. WizardEditRelations adds a relation
 * chosen across two columns, and Relations exposes its comment, navigation, spinner and entity
 * finder controls. Selecting a row by label returns whether the label was found, so the tests
 * check both hits and misses.
 */
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using OpenQA.Selenium;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    [Collection("Browser")]
    public class RelationsTests
    {
        private readonly BrowserFixture browser;

        public RelationsTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        [Fact]
        public void EntityRelationsShowTheRelatedEntitiesOfTheSelectedType()
        {
            var relations = new EntityRelations(new PageContext(browser.Open("relations.html")));

            // Column 0 holds the relation types. Selecting one fills the grid, whose row 1 is then
            // read column by column.
            Assert.True(relations.ColumnView.SelectRowByLabel(0, "Maintained By"));
            Assert.Equal("Filler Service GmbH", relations.DataGrid.GetRow(1).GetColumn(0).Text);
            Assert.Equal("Terminated", relations.DataGrid.GetRow(1).GetColumn(2).Text);

            // A label that is not listed returns false instead of throwing.
            Assert.False(relations.ColumnView.SelectRowByLabel(0, "Produces"));
        }

        [Fact]
        public void WizardEditRelationsFinishesWithTheChosenRelation()
        {
            var driver = browser.Open("relations.html");
            var wizard = new WizardEditRelations(new PageContext(driver));

            // Nothing chosen yet: the client reports an error.
            Assert.False(wizard.ClickButton());

            var columnView = wizard.EntityRelationsEdit.ColumnView;
            // The relation type is chosen in column 0 before its targets are picked in column 1.
            Assert.True(columnView.SelectRowByLabel(0, "Consumes Material"));
            Assert.True(columnView.SelectRowByLabel(1, "Steel S355"));
            Assert.True(wizard.ClickButton());
            Assert.Equal("Relation 'Consumes Material' to 'Steel S355' added to Mixer Line 3.",
                driver.FindElement(By.TagName("torvonix-core-controls-toast")).Text);
        }

        [Fact]
        public void RelationsPanelReadsAndWritesItsControls()
        {
            var relations = new Relations<Entity>(new PageContext(browser.Open("relations.html")));

            Assert.Equal("Sheet stock for the housing", relations.Comment.Value);
            relations.Comment.Value = "Cut to 2 mm";
            Assert.Equal("Cut to 2 mm", relations.Comment.Value);

            var target = relations.Navigation.Value;
            Assert.Equal(5120, target.Id);
            Assert.Equal("Steel S235", target.Name);

            Assert.True(relations.ColumnView.SelectRowByLabel(0, "Consumes Material"));
            Assert.Contains("sheets per batch", relations.Spinner.RootElement.Text);
            // After this selection, the entity finder holds a different entity from the navigation
            // target read earlier.
            Assert.Equal("Steel S355", relations.GetFindEntity<Entity>().GetEntityName());
        }
    }
}
