namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// This is the Edit mode.
    /// </summary>
    public enum EditMode
    {
        /// <summary>
        /// The Create mode.
        /// </summary>
        Create = 0,

        /// <summary>
        /// The Create New Version mode.
        /// </summary>
        CreateNewVersion = 1,

        /// <summary>
        /// The Edit Mode.
        /// </summary>
        Edit = 2
    }
}
