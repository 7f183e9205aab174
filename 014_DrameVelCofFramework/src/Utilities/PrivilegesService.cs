/*
 * Gives out one lazily created shared instance. That instance asks Windows once whether the
 * current identity is in the built-in Administrators role, then reuses the answer.
 */
namespace DrameVel.Cof.Framework.Utilities
{
    using System.Security.Principal;

    public class PrivilegesService
    {
        // Singleton Instance
        private static PrivilegesService _instance = null;
        /// <summary>
        /// This stays null until the first IsAdministrator call, then holds the answer for the rest
        /// of the instance's life.
        /// </summary>
        private bool? _isAdministrator;

        private PrivilegesService() { }

        public static PrivilegesService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PrivilegesService();
                }

                return _instance;
            }
        }

        public bool IsAdministrator()
        {
            if (!_isAdministrator.HasValue)
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);

                // The check uses the current process token, so the same user can get true when
                // elevated and false when not.
                _isAdministrator = principal.IsInRole(WindowsBuiltInRole.Administrator);
            }

            return _isAdministrator.Value;
        }
    }
}
