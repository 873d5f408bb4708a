namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// The columns of the attachments grid, in their order.
    /// </summary>
    public enum AttachmentsGridColumn
    {
        Attachment,
        Type,
        Description,
        Source,
        FileFormat,
        Size,
        Date
    }
}
