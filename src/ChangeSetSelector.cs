using System;
using System.Linq;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Change set selector component for create/edit wizards. Must be instantiated when the selector is being displayed in the wizard
    /// </summary>
    public class ChangeSetSelector : BasePageObject
    {
        /// <summary>
        /// Component selector, references its only possible parent (create/edit transaction wizards)
        /// </summary>
        public static string Selector { get { return "torvonix-core-business-controls-changeSetSelector"; } }

        /// <summary>
        /// Worked out once in the constructor and never refreshed, so a selector built before the
        /// create button appears or disappears keeps the old answer.
        /// </summary>
        private bool allowImplicitChangeSet;

        /// <summary>
        /// Gets if implicit change set is enabled.
        /// </summary>
        public bool AllowImplicitChangeSet { get { return allowImplicitChangeSet; } }

        /// <summary>
        /// Gets the change set property editor
        /// </summary>
        public PropertyEditor<ChangeSet, FindEntity<ChangeSet>> ChangeSet { get { return CreatePageObject<PropertyEditor<ChangeSet, FindEntity<ChangeSet>>>(By.CssSelector($".changeset-create-wrapper {PropertyEditor<ChangeSet>.Selector}")); } }

        /// <summary>
        /// Gets the approver role combobox
        /// </summary>
        public BusinessComboBox ApproverRole { get { return CreatePageObject<BusinessComboBox>(By.CssSelector($"{PropertyEditor<string>.Selector}[data-tag='ApproverRole'] {BusinessComboBox.Selector}")); } }
        
        /// <summary>
        /// Gets the use automatic change set property editor
        /// </summary>
        public PropertyEditor<bool> UseAutomaticChangeSet { get { return AllowImplicitChangeSet ? CreatePageObject<PropertyEditor<bool>>(By.CssSelector($"{PropertyEditor<bool>.Selector}[data-tag='UseAutomaticChangeSet']")) : null; } }

        /// <summary>
        /// Gets the change set items data grid if implicit change set is not enabled.
        /// </summary>
        public DataGrid Grid
        {
            // The checks run in order: the automatic-change-set check comes first because when it
            // is on the grid is expected to be absent, and finding it anyway is treated as a test
            // failure rather than returning null.
            get
            {
                // If implicit change set is enabled the data grid should not be displayed
                if (AllowImplicitChangeSet && UseAutomaticChangeSet.Value)
                {
                    // This only runs when the UseAutomaticChangeSet box is ticked; reading it goes
                    // through a property editor that is null when implicit change sets are
                    // disabled, so the AllowImplicitChangeSet check before it must stay first.
                    if (ElementExistsInDom(By.CssSelector(DataGrid.Selector)))
                    {
                        throw new Exception("Data grid should not be in DOM");
                    }
                    
                    return null;
                }

                // If create change set button is displayed the data grid will be empty
                if (ElementExistsInDom(By.CssSelector("span.torvonix-placeholder-alike")))
                {
                    // A placeholder in place of the grid means no change set has been chosen yet,
                    // so callers get null instead of an empty grid object.
                    return null;
                }

                return CreatePageObject<DataGrid>(By.CssSelector(DataGrid.Selector));
            }
        }

        /// <summary>
        /// Returns whether the create change set button is existent
        /// </summary>
        public bool CreateChangeSetButtonExist
        {
            get
            {
                return ElementExistsInDom(By.CssSelector(".changeset-create-wrapper button"));
            }
        }

        /// <summary>
        /// Creates a change set selector page object
        /// </summary>
        /// <param name="context">The page context</param>
        public ChangeSetSelector(PageContext context) : base(context)
        {
            // The loading spinner must be gone before the button check, otherwise a button not yet
            // rendered would be read as implicit change set enabled.
            WaitForLoadingStop();

            // if the create change set button is there, it means implicit change set is disabled
            allowImplicitChangeSet = !CreateChangeSetButtonExist;
        }

        /// <summary>
        /// Clicks the create change set button
        /// </summary>
        /// <returns>True if clicked, false otherwise</returns>
        public bool ClickCreateChangeSet()
        {
            if (allowImplicitChangeSet)
            {
                // With implicit change sets allowed there is no create button to click, so this
                // reports false instead of throwing.
                return false;
            }

            this.RootElement.FindElement(By.CssSelector(".changeset-create-wrapper button")).Click();
            
            return true;
        }

        /// <summary>
        /// Builds a ChangeSetItem from the data grid
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>The ChangeSetItem</returns>
        public ChangeSetItemColumnRow GetChangeSetItems(uint index)
        {
            // Grid is read through its property each time, so the DOM checks run again here; null
            // covers both the automatic change set case and the empty placeholder case.
            var grid = Grid;

            if (grid == null)
            {
                return null;
            }

            // The row index is passed through unchanged and the second argument is 1; the columns
            // are then read by the enum positions below.
            var row = grid.GetRow(index, 1);

            return new ChangeSetItemColumnRow
            {
                Type = row.GetColumn((int)ChangeSetItemsColumns.Type).Text,
                Name = row.GetColumn((int)ChangeSetItemsColumns.Name).Text,
                ApproverRole = row.GetColumn((int)ChangeSetItemsColumns.ApproverRole).Text,
                Approver = row.GetColumn((int)ChangeSetItemsColumns.Approver).Text,
                ApproverDate = row.GetColumn((int)ChangeSetItemsColumns.ApproverDate).Text
            };
        }

        /// <summary>
        /// The order of these members is the column order of the change set items grid: Type is
        /// column 0 and ApproverDate is column 4. Reordering them shifts every field read in
        /// GetChangeSetItems.
        /// </summary>
        private enum ChangeSetItemsColumns
        {
            Type,
            Name,
            ApproverRole,
            Approver,
            ApproverDate
        }
    }

    /// <summary>
    /// Represents a ChangeSetItem taken from a data grid column
    /// </summary>
    public class ChangeSetItemColumnRow
    {
        /// <summary>
        /// ChangeSetItem Type
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// ChangeSetItem Name (parsed from result or subject)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Approver role
        /// </summary>
        public string ApproverRole { get; set; }

        /// <summary>
        /// Approver
        /// </summary>
        public string Approver { get; set; }

        /// <summary>
        /// Approval Date
        /// </summary>
        public string ApproverDate { get; set; }
    }
}
