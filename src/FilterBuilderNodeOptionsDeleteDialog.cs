using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Dialog for deleting a filter node (group) via Options
    /// </summary>
    public class FilterBuilderNodeOptionsDeleteDialog : Torvonix.Core.Controls.PageObjects.Components.Dialog
    {
        /// <summary>
        /// filter builder node options dialog custom element class
        /// </summary>
        public new static string Selector => Torvonix.Core.Controls.PageObjects.Components.Dialog.Selector;

        /// <summary>
        /// Button ids follow dialog order: btn_0 cancels, btn_1 deletes only the group, btn_2
        /// deletes the group with its contents. Reordering the dialog's buttons changes which
        /// action each method triggers.
        /// </summary>
        class Options
        {
            public static readonly string Cancel = "btn_0";
            public static readonly string DeleteGroupOnly = "btn_1";
            public static readonly string DeleteGroupAndContents = "btn_2";
        }

        /// <summary>
        /// Basic constructor for the filter builder node delete dialog page object.
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public FilterBuilderNodeOptionsDeleteDialog(PageContext context) : base(context) { }

        /// <summary>
        /// Clicks on "No"
        /// </summary>
        /// <returns>true if the click was succesful, otherwise false</returns>
        public override bool ClickCancelButton()
        {
            // Overridden so that cancel targets btn_0 by id in this dialog.
            return ClickButtonById(Options.Cancel);
        }

        /// <summary>
        /// clicks on delete group only button
        /// </summary>
        /// <returns>true if the click was succesful, otherwise false</returns>
        public bool ClickDeleteGroupOnlyButton()
        {
            return ClickButtonById(Options.DeleteGroupOnly);
        }

        /// <summary>
        /// clicks on delete group and content button
        /// </summary>
        /// <returns>true if the click was succesful, otherwise false</returns>
        public bool ClickDeleteGroupAndContentButton()
        {
            return ClickButtonById(Options.DeleteGroupAndContents);
        }
    }
}
