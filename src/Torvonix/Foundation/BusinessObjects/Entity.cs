namespace Torvonix.Foundation.BusinessObjects
{
    /// <summary>
    /// A business entity.
    /// </summary>
    public class Entity : EntityBase
    {
    }
}
