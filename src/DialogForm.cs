using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// The DialogForm page object detail
    /// </summary>
    public class DialogForm : BasePageObject
    {
        #region PROPERTIES
        /// <summary>
        /// Returns the selector
        /// </summary>
        public static new string Selector { get { return "torvonix-core-business-controls-dialog-form"; } }

        /// <summary>
        /// Created once in the constructor and reused by Ok and Cancel, so the dialog must already
        /// be in the DOM when this form is built.
        /// </summary>
        private Dialog dialog;
        #endregion

        #region CTORS
        /// <summary>
        /// Initializes a new instance of type DialogForm
        /// </summary>
        /// <param name="context">The page context</param>
        public DialogForm(PageContext context) : base(context)
        {
            dialog = CreatePageObject<Dialog>();
        }
        #endregion

        /// <summary>
        /// Gets the form field at the given index
        /// </summary>
        public T GetFormField<T>(int index) where T : BasePageObject
        { 
            // The index picks among several fields of the same page object type; the first match
            // is index 0 unless CreatePageObject counts otherwise.
            return CreatePageObject<T>(index: index);
        }

        /// <summary>
        /// Clicks the ok button
        /// </summary>
        public void Ok()
        {
            dialog.ClickOkButton();
        }

        /// <summary>
        /// Clicks the cancel button
        /// </summary>
        public void Cancel()
        {
            dialog.ClickCancelButton();
        }
    }
}
