namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents a logical element of filter builder
    /// </summary>
    public enum FilterBuilderItemLogicalOperator
    {
        /// <summary>
        /// Unknown operator
        /// </summary>
        UNKNOWN,

        /// <summary>
        /// AND operator
        /// </summary>
        AND,

        /// <summary>
        /// OR operator
        /// </summary>
        OR
    }
}
