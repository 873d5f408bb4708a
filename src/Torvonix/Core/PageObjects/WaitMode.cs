namespace Torvonix.Core.PageObjects
{
    /// <summary>
    /// How a page object waits for its root element.
    /// </summary>
    public enum WaitMode
    {
        /// <summary>
        /// The element is present in the DOM.
        /// </summary>
        Auto = 0,

        /// <summary>
        /// The element is present and displayed.
        /// </summary>
        Visible
    }
}
