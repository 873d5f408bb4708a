using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.Common;
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the page object of the Entity History.
    /// </summary>
    public class EntityHistory : BasePageObject
    {
        #region Fields
        /// <summary>
        /// Holds the OldValues dictionary, for use on caching.
        /// </summary>
        private Dictionary<string, string> dicOldValues;
        /// <summary>
        /// Holds the NewValues dictionary, for use on caching.
        /// </summary>
        private Dictionary<string, string> dicNewValues;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-entityhistory";
            }
        }
        /// <summary>
        /// Gets the Sort setting of the EntityHistory.
        /// </summary>
        public FieldSort Sort
        {
            get
            {
                var sorting = this.RootElement.FindElement(By.CssSelector(".sorting-container")).GetAttribute("data-sorting");
                // Enum.Parse is case-sensitive here and throws when the data-sorting attribute is
                // missing or holds a name that FieldSort lacks.
                return (FieldSort)Enum.Parse(typeof(FieldSort), sorting);
            }
        }
        /// <summary>
        /// Gets a value indicating whether the exhibition set is the small one.
        /// </summary>
        public bool IsSmall
        {
            get
            {
                // Only the presence of data-small counts, so data-small="false" still reads as
                // small. A missing topbar throws instead of returning false.
                return this.RootElement.FindElement(By.CssSelector(".topbar-container")).GetAttribute("data-small") != null;
            }
        }
        /// <summary>
        /// Returns whether no operations are returned or not.
        /// </summary>
        public bool NoOperations
        {
            get
            {
                try
                {
                    // An element that is present but hidden yields false through Displayed; only a
                    // missing element reaches the catch.
                    return this.RootElement.FindElement(By.CssSelector(".no-operation")).Displayed;
                }
                catch (NoSuchElementException)
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Gets the object that represents the relation between the selected phases.
        /// </summary>
        public SelectList OperationBreadCrumb
        {
            get
            {
                var element = this.RootElement.FindElement(By.CssSelector(".operations-bar"));
                return CreatePageObject<SelectList>(element);
            }
        }
        /// <summary>
        /// Gets the object that represents the infoSlider of the <see cref="ServiceList"/> smallservice list with the operation group and number of operations.
        /// </summary>
        public InfoSlider ServiceSlider
        {
            get
            {
                // The slider is built only in the small layout; otherwise callers get null and
                // must check for it before use.
                if (this.IsSmall)
                {
                    return CreatePageObject<InfoSlider>();
                }
                return null;
            }
        }
        /// <summary>
        /// Gets the object that represents the <see cref="ServiceList"/> list of operations groups and number of operations.
        /// </summary>
        public ServiceList ServiceList
        {
            get
            {
                return CreatePageObject<ServiceList>();
            }
        }
        /// <summary>
        /// Gets the object that represents the <see cref="OperationListView"/> with all the operations and their corresponding changes.
        /// </summary>
        public OperationListView OperationListView
        {
            get
            {
                return CreatePageObject<OperationListView>();
            }
        }

        /// <summary>
        /// Returns the pairs of the old value properties and their associated Label.
        /// </summary>
        public Dictionary<string, string> OldValues
        {
            get
            {
                // Labels and values are found separately and paired by document order, so both
                // lists must line up one to one on the page.
                var oldValuesLabelsCssSelector = $"{Label.Selector}.property-name";
                var oldValuesCssSelector = $"{PropertyViewer<string>.Selector}.property-old-value";
                var labelList = this.CreatePageObjects<Label>(By.CssSelector(oldValuesLabelsCssSelector), null).ToList();
                var valuesList = this.RootElement.FindElements(By.CssSelector(oldValuesCssSelector)).Select(e => e.Text.Trim()).ToList();
                // Zip stops at the shorter list, so unmatched labels or values are dropped.
                // ToDictionary throws on two labels with the same text. The result is rebuilt on
                // every read and the field is overwritten each time.
                this.dicOldValues = labelList.Zip(valuesList, (k, v) => new { Key = k.Text, Value = v })
                                .ToDictionary(item => item.Key, item => item.Value);
                return this.dicOldValues;
            }
        }
        /// <summary>
        /// Returns the pairs of the new value properties and their associated Label.
        /// </summary>
        public Dictionary<string, string> NewValues
        {
            get
            {

                // Uses the same label selector as OldValues; only the value class differs.
                var newValuesLabelsCssSelector = $"{Label.Selector}.property-name";
                var newValuesCssSelector = $"{PropertyViewer<string>.Selector}.property-new-value";

                var labelList = this.CreatePageObjects<Label>(By.CssSelector(newValuesLabelsCssSelector), null).ToList();
                var valuesList = this.RootElement.FindElements(By.CssSelector(newValuesCssSelector)).Select(e => e.Text.Trim()).ToList();
                
                // Same pairing rules as OldValues: order-based, truncated to the shorter list, and
                // a duplicate label text throws.
                this.dicNewValues = labelList.Zip(valuesList, (k, v) => new { Key = k.Text, Value = v })
                                .ToDictionary(item => item.Key, item => item.Value);
                return this.dicNewValues;
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <param name="context"></param>
        public EntityHistory(PageContext context): base(context)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Closes the changes detail window of the currently displayed operation. 
        /// </summary>
        public void CloseChangesDetails()
        {
            Click(By.CssSelector(".changes-close"));
        }

        /// <summary>
        /// Waits and confirms that the chages details window is shown
        /// </summary>
        public void WaitForChangesDetailsDisplay()
        {
            // The outer wait retries until the details element exists and is displayed, not only
            // until it exists.
            this.WaitFor<bool>((driver) => this.WaitFor(By.CssSelector(".changes-details")).Displayed);
        }

        /// <summary>
        /// Switches between whether last operation appears first or last
        /// </summary>
        public void ToggleSorting()
        {
            // Only the visible link is clicked, since the sort-direction links are swapped by
            // hiding one of them.
            Click(By.CssSelector(".sorting-container a:not([hidden])"));
            // The list reloads after a sort change; reading items before the spinner stops can
            // return the old order.
            this.WaitForLoadingStop();
        }

        #endregion
    }
}
