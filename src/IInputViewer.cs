namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents a viewer that exposes a value.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    public interface IInputViewer<T>
    {
        /// <summary>
        /// Gets the value.
        /// </summary>
        T Value { get; }
    }
}
