/*
 * Base for key-related failures under GeneralSecurityException, with optional message text.
 */
namespace java.security
{
	public class KeyException : GeneralSecurityException {
	    public KeyException() {
	    }
	    public KeyException(string msg) : base(msg) {
	    }
	}
}
