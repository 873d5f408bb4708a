namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// A control that reads and writes a value of type T.
    /// </summary>
    public interface IInput<T>
    {
        T Value { get; set; }
    }
}
