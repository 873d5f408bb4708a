namespace Torvonix.Core.PageObjects
{
    /// <summary>
    /// Credentials the electronic signature dialog is answered with; the caller sets them.
    /// </summary>
    public static class BaseContext
    {
        public static string UserName { get; set; }

        public static string Password { get; set; }
    }
}
