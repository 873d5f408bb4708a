using Torvonix.Foundation.Common.Base;

namespace Torvonix.Foundation.Security
{
    /// <summary>
    /// A security role.
    /// </summary>
    public class Role : CoreBase
    {
        public string Name { get; set; }
    }
}
