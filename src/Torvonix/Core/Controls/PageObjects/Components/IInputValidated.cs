namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// An input that validates its value.
    /// </summary>
    public interface IInputValidated<T> : IInput<T>
    {
        bool IsValid { get; }
    }
}
