/*
 * Naming security exception for a denied permission, created with or without an explanation.
 */
namespace javax.naming
{
    public class NoPermissionException : NamingSecurityException
    {
        public NoPermissionException()
        {
        }
        public NoPermissionException(string explanation) : base(explanation)
        {
        }
    }
}
