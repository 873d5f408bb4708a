/*
 * Exercises the create wizard page objects on one stub page that holds several wizard and
 * create/edit hosts, picking a host by the context's Index. Page loads the page and binds to a
 * host, while Same binds to a host on whatever the driver already shows. Tests therefore call Page
 * first and Same afterwards to reach other hosts without reloading. AtStep advances a wizard by
 * pressing Next a given number of times, so step numbers count from the first step. The tests then
 * read and write step fields and change set options and check what the wizard reports.
 */
using System;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using Xunit;
using WizardCreate = Torvonix.Core.Business.Controls.PageObjects.Components.WizardCreate.WizardCreate;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    /// <summary>
    /// The Browser collection shares one injected BrowserFixture and keeps these tests from running
    /// in parallel with other classes in the collection.
    /// </summary>
    [Collection("Browser")]
    public class CreateWizardTests
    {
        private readonly BrowserFixture browser;

        public CreateWizardTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        // On stubs/create-wizard.html the create wizards are, in order: the full wizard on its first
        // step, one whose change set step has the create button, one whose grid stays with automatic
        // change sets on. Counted with the create/edit hosts, index 3 is an execution view and 4 is empty.
        private PageContext Page(int index)
        {
            // Loads the page through the fixture before binding, unlike Same.
            return new PageContext(browser.Open("create-wizard.html")) { Index = index };
        }

        private PageContext Same(int index)
        {
            // Does not load anything, so it must follow a Page call in the same test or it binds
            // to whatever the driver showed last.
            return new PageContext(browser.Driver) { Index = index };
        }

        private static WizardCreate AtStep(WizardCreate wizard, int step)
        {
            // Step 0 returns the wizard unchanged, and step 2 clicks Next twice.
            for (var i = 0; i < step; i++)
            {
                wizard.Wizard.ClickNextButton();
            }
            return wizard;
        }

        [Fact]
        public void CreateEditEntityWrapsTheRenderedTransactionComponent()
        {
            var create = new CreateEditEntity(Page(0));
            // The full wizard names "attributesSelector" as its last create/edit step, and it has
            // a change set step selector but no execution view.
            Assert.Equal("attributesSelector", create.Wizard.LastCreateEditStep);
            Assert.Null(create.ExecutionView);
            Assert.NotNull(create.ChangeSetStepSelector);

            // Host 3 has only an execution view, so Wizard and ChangeSetStepSelector come back
            // null instead of throwing.
            var edit = new CreateEditEntity(Same(3));
            Assert.Null(edit.Wizard);
            Assert.NotNull(edit.ExecutionView);
            Assert.Null(edit.ChangeSetStepSelector);

            // Host 4 has neither part, and both lookups give null.
            var empty = new CreateEditEntity(Same(4));
            Assert.Null(empty.Wizard);
            Assert.Null(empty.ExecutionView);
        }

        [Fact]
        public void AutomaticChangeSetIsSetOnTheAttributesStepAndFinishPassesTheLastStep()
        {
            var wizard = new WizardCreate(Page(0));
            wizard.CreateEditStepGeneralDataStep.Details.Name = "Mixer Line 4";
            // Two Next clicks reach the attributes step, where the automatic change set switch
            // starts off.
            AtStep(wizard, 2);
            Assert.False(wizard.AutomaticChangeSet);
            wizard.AutomaticChangeSet = true;
            Assert.True(wizard.AutomaticChangeSet);

            // Returns true when the CreateEdit result arrives after Finish.
            Assert.True(wizard.Wizard.ClickFinishButtonAndWaitForResult(ResultType.CreateEdit));
            Assert.EndsWith("#entity/Equipment/Mixer%20Line%204", browser.Driver.Url);
        }

        [Fact]
        public void GeneralDataStepReadsAndWritesItsFields()
        {
            var details = new WizardCreate(Page(0)).CreateEditStepGeneralDataStep.Details;
            // On the full wizard all five general data fields show, and the name is editable.
            Assert.True(details.IsNameVisible && details.IsDescriptionVisible && details.IsTypeVisible && details.IsSystemStateVisible && details.IsChangeSetVisible);
            Assert.False(details.NameIsReadonly);
            details.Name = "Mixer Line 4";
            details.Description = "Second mixing line";
            details.Type = new LookupTableValue { Value = "Filler" };
            details.SystemState = "Active";
            Assert.Equal(new[] { "Mixer Line 4", "Second mixing line", "Filler", "Active" }, new[] { details.Name, details.Description, details.Type.Value, details.SystemState });
            // The change set comes prefilled, and its Id (31) and name are checked together as a
            // tuple.
            Assert.Equal((31L, "CS-0031"), (details.ChangeSet.Id, details.ChangeSet.Name));

            var states = details.EntityStateModelEditor;
            Assert.True(states.IsStateModelVisible && states.IsStateModelStateVisible);
            Assert.Equal(("Equipment Lifecycle", "Installed"), (states.StateModel.Name, states.StateModelState.Name));

            // Host 3 is an edit view. Building CreateEditStepGeneralData directly on it shows the
            // existing name as read only, through a property viewer.
            var edit = new CreateEditStepGeneralData(Same(3)).Details;
            Assert.True(edit.NameIsReadonly && edit.IsNamePropertyViewerVisible);
            Assert.Equal("Mixer Line 3", edit.Name);
        }

        [Fact]
        public void DetailsStepSetsTheUIType()
        {
            // Step 1 is the details step, whose UI type starts as "Tile".
            var details = AtStep(new WizardCreate(Page(0)), 1).StepDetails;
            Assert.Equal("Tile", details.UIType);
            details.UIType = "Grid";
            Assert.Equal("Grid", details.UIType);
        }

        [Fact]
        public void ChangeSetSelectorWithImplicitChangeSetsReadsTheChosenChangeSetItems()
        {
            // Three clicks reach the change set step. Its selector allows implicit change sets, so
            // ClickCreateChangeSet reports false there.
            var selector = AtStep(new WizardCreate(Page(0)), 3).ChangeSetSelector;
            Assert.True(selector.AllowImplicitChangeSet);
            Assert.False(selector.ClickCreateChangeSet());
            Assert.Equal("CS-0031", selector.ChangeSet.Value.Name);
            // Each tuple pairs a uint item index with the expected fields joined by "|", in the
            // order Type, Name, ApproverRole, Approver, ApproverDate.
            foreach (var (index, expected) in new[] { (0u, "Equipment|Mixer Line 3|Maintenance Lead|Ana Ribeiro|03/02/2026"), (1u, "Recipe|Dough Base 12|Quality Manager|Bruno Costa|03/04/2026") })
            {
                var item = selector.GetChangeSetItems(index);
                Assert.Equal(expected, string.Join("|", item.Type, item.Name, item.ApproverRole, item.Approver, item.ApproverDate));
            }

            // Turning automatic change sets on hides the grid, so Grid and GetChangeSetItems give
            // null instead of throwing.
            selector.UseAutomaticChangeSet.Value = true;
            Assert.Null(selector.Grid);
            Assert.Null(selector.GetChangeSetItems(0));

            var gridLeft = new WizardCreate(Same(2)).ChangeSetSelector;
            // Host 2 keeps its grid with automatic change sets on, and reading Grid there must
            // throw exactly System.Exception, since Assert.Throws does not accept subclasses.
            Assert.Throws<Exception>(() => gridLeft.Grid);
        }

        [Fact]
        public void ChangeSetSelectorWithTheCreateButtonOpensCreation()
        {
            // Host 1 has the create button. Implicit change sets are off there, so there is no
            // automatic switch (null) and no grid.
            var selector = new WizardCreate(Page(1)).ChangeSetSelector;
            Assert.False(selector.AllowImplicitChangeSet);
            Assert.Null(selector.UseAutomaticChangeSet);
            Assert.Null(selector.Grid);

            // Here ClickCreateChangeSet returns true and shows the approver role combo box, which
            // then takes a selection.
            Assert.True(selector.ClickCreateChangeSet());
            var role = selector.ApproverRole;
            Assert.True(role.RootElement.Displayed);
            role.Select("Quality Manager");
            Assert.Equal("Quality Manager", selector.ApproverRole.SelectedValue);
        }
    }
}
