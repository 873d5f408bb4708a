namespace Torvonix.Foundation.BusinessObjects
{
    /// <summary>
    /// A change set grouping changes to entities.
    /// </summary>
    public class ChangeSet : Entity
    {
    }
}
