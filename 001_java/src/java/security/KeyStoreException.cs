/*
 * Key store failure exception under GeneralSecurityException, with optional message text.
 */
namespace java.security
{
	public class KeyStoreException  : GeneralSecurityException
	{
	    public KeyStoreException() {
	    }
	    public KeyStoreException(string msg) : base(msg) {
	    }
	}
}
