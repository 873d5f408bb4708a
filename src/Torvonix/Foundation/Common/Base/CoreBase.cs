namespace Torvonix.Foundation.Common.Base
{
    /// <summary>
    /// Base of every business object: its id.
    /// </summary>
    public class CoreBase
    {
        public long Id { get; set; }
    }
}
