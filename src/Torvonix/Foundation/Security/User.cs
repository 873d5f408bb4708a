using Torvonix.Foundation.Common.Base;

namespace Torvonix.Foundation.Security
{
    /// <summary>
    /// A user of the system.
    /// </summary>
    public class User : CoreBase
    {
        public string UserName { get; set; }

        public string UserAccount { get; set; }
    }
}
