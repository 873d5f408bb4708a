using System;
using System.Globalization;
using System.Linq;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Entity Attachments component
    /// </summary>
    public class EntityAttachments<T> : BasePageObject where T : Entity
    {
        /// <summary>
        /// CSS selector
        /// </summary>
        public static new string Selector { get { return "torvonix-core-business-controls-entityAttachments"; } }

        /// <summary>
        /// Add button
        /// </summary>
        public ActionButton AddButton
        {
            get
            {
                // Every control getter returns null while the empty placeholder is shown, because
                // the toolbar, filters and grid only exist once attachments are present.
                if(CheckIfEmpty())
                    return null;
                return CreatePageObject<ActionButton>(ActionButton.SelectorWithButtonId(ADD_BUTTON_ID));
            }
        }

        /// <summary>
        /// Delete button
        /// </summary>
        public ActionButton DeleteButton
        {
            get
            {
                if (CheckIfEmpty())
                    return null;
                return CreatePageObject<ActionButton>(ActionButton.SelectorWithButtonId(DELETE_BUTTON_ID));
            }
        }

        /// <summary>
        /// Open button
        /// </summary>
        public ActionButton OpenButton
        {
            get
            {
                if (CheckIfEmpty())
                    return null;
                return CreatePageObject<ActionButton>(ActionButton.SelectorWithButtonId(OPEN_BUTTON_ID));
            }
        }

        /// <summary>
        /// View button
        /// </summary>
        public ActionButton ViewButton
        {
            get
            {
                if (CheckIfEmpty())
                    return null;
                return CreatePageObject<ActionButton>(ActionButton.SelectorWithButtonId(VIEW_BUTTON_ID));
            }
        }

        /// <summary>
        /// Download button
        /// </summary>
        public ActionButton DownloadButton
        {
            get
            {
                if (CheckIfEmpty())
                    return null;
                return CreatePageObject<ActionButton>(ActionButton.SelectorWithButtonId(DOWNLOAD_BUTTON_ID));
            }
        }

        /// <summary>
        /// Sources dropdown
        /// </summary>
        public DropDown Sources
        {
            get
            {
                if (CheckIfEmpty())
                    return null;
                return CreatePageObject<DropDown>(DropDown.Selector, this.RootElement);
            }
        }

        /// <summary>
        /// Types dropdown
        /// </summary>
        public LookupDropDown Types
        {
            get
            {
                if (CheckIfEmpty())
                    return null;
                return CreatePageObject<LookupDropDown>(LookupDropDown.Selector, this.RootElement);
            }
        }

        /// <summary>
        /// Search box
        /// </summary>
        public SearchBox SearchBox
        {
            get
            {
                if (CheckIfEmpty())
                    return null;
                return CreatePageObject<SearchBox>(SearchBox.Selector, this.RootElement);
            }
        }

        /// <summary>
        /// Data grid
        /// </summary>
        public DataGrid DataGrid
        {
            get
            {
                if (CheckIfEmpty())
                    return null;
                return CreatePageObject<DataGrid>(DataGrid.Selector, RootElement);
            }
        }

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="context">The page context</param>
        public EntityAttachments(PageContext context) : base(context)
        {

        }

        /// <summary>
        /// Id of the add button action
        /// </summary>
        public static readonly string ADD_BUTTON_ID = "Generic.Attachments.Add";

        /// <summary>
        /// Id of the delete button action
        /// </summary>
        public static readonly string DELETE_BUTTON_ID = "Generic.Attachments.Delete";

        /// <summary>
        /// Id of the open button action
        /// </summary>
        public static readonly string OPEN_BUTTON_ID = "Generic.Attachments.Open";

        /// <summary>
        /// Id of the view button action
        /// </summary>
        public static readonly string VIEW_BUTTON_ID = "Generic.Attachments.View";

        /// <summary>
        /// Id of the download button action
        /// </summary>
        public static readonly string DOWNLOAD_BUTTON_ID = "Generic.Attachments.Download";

        /// <summary>
        /// Function to open the Attachments wizard from the attachment widget
        /// </summary>
        public void OpenAddWizardWhenEmpty()
        {
            // Only valid in the empty state: the dashed box is the placeholder that opens the add
            // wizard, and Click fails once attachments exist.
            Click(By.CssSelector("div.dashed-box"));
        }

        /// <summary>
        /// Empty means the attachments container is absent from the DOM, not that the grid has zero
        /// rows.
        /// </summary>
        public bool CheckIfEmpty()
        {
            return ElementExistsInDom(By.CssSelector("div.attachments-container")) ? false : true;
        }

        /// <summary>
        /// Throws a NullReferenceException when the component is empty, since DataGrid is then
        /// null.
        /// </summary>
        public void SelectRow(int index)
        {
            this.DataGrid.SelectRow(index);
        }

        public AttachmentsGridRow GetRow(int index)
        {
            // Convert.ToUInt32 throws OverflowException for a negative index, before the grid is
            // touched.
            DataGridRow row = this.DataGrid.GetRow(Convert.ToUInt32(index));
            AttachmentsGridRow rowData = new AttachmentsGridRow();

            rowData.Attachment = row.GetColumn((int)AttachmentsGridColumn.Attachment).Text;
            rowData.Type = row.GetColumn((int)AttachmentsGridColumn.Type).Text;
            rowData.Description = row.GetColumn((int)AttachmentsGridColumn.Description).Text;
            // The Source cell text must match a WizardAttachmentSourceType member name exactly
            // (case-sensitive), or Enum.Parse throws ArgumentException.
            rowData.Source = (WizardAttachmentSourceType)Enum.Parse(typeof(WizardAttachmentSourceType), row.GetColumn((int)AttachmentsGridColumn.Source).Text);
            rowData.FileFormat = row.GetColumn((int)AttachmentsGridColumn.FileFormat).Text;
            // An empty size cell means no size is shown, so it maps to null rather than zero.
            if (string.IsNullOrEmpty(row.GetColumn((int)AttachmentsGridColumn.Size).Text)) 
            {
                rowData.Size = null;
            }
            else
            {
                // The size text must be a plain integer; thousands separators or unit suffixes
                // such as "12 KB" make Convert.ToInt32 throw FormatException.
                rowData.Size = Convert.ToInt32(row.GetColumn((int)AttachmentsGridColumn.Size).Text);
            }
            // The date is parsed with invariant culture, so it must be in a culture-neutral format
            // such as "01/31/2020 14:05"; a day-first date like "31/01/2020" throws.
            rowData.Date = Convert.ToDateTime(row.GetColumn((int)AttachmentsGridColumn.Date).Text, System.Globalization.CultureInfo.InvariantCulture);
            return rowData;
        }
    }

    /// <summary>
    /// Helper container class for data grid row columns
    /// </summary>
    public class AttachmentsGridRow
    {
        /// <summary>
        /// Gets / sets Attachment file
        /// </summary>
        public string Attachment { get; set; }

        /// <summary>
        /// Gets / sets Type of attachment
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets / sets Description of attachment
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets / sets Source of attachment
        /// </summary>
        public WizardAttachmentSourceType Source { get; set; }

        /// <summary>
        /// Gets / sets File format of attachment
        /// </summary>
        public string FileFormat { get; set; }

        /// <summary>
        /// Gets / sets Data size of attachment
        /// </summary>
        public int? Size { get; set; }

        /// <summary>
        /// Gets / sets Date of attachment
        /// </summary>
        public DateTime Date { get; set; }
    }
}
