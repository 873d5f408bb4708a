namespace Torvonix.Foundation.Common
{
    /// <summary>
    /// Sort order of a field.
    /// </summary>
    public enum FieldSort
    {
        Ascending,
        Descending
    }
}
