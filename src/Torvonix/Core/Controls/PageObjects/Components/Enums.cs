namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Buttons of wizards and execution views, marked in the page by their data-action.
    /// </summary>
    public enum ButtonType
    {
        Finish,
        Next,
        Confirm,
        Apply,
        Remove,
        Cancel,
        Edit
    }

    /// <summary>
    /// How the client reports the result of a wizard: a result message for a transaction, a
    /// navigation to the created or edited object for a create/edit.
    /// </summary>
    public enum ResultType
    {
        Transaction,
        CreateEdit
    }

    /// <summary>
    /// Outcome of an action, as its result message reports it.
    /// </summary>
    public enum Result
    {
        Success,
        Error
    }
}
