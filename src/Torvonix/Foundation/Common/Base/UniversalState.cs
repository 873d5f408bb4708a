namespace Torvonix.Foundation.Common.Base
{
    /// <summary>
    /// Lifecycle state of a versioned business object.
    /// </summary>
    public enum UniversalState
    {
        Created = 0,
        Active = 1,
        Frozen = 2,
        Effective = 3,
        Terminated = 4
    }
}
