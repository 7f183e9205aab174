/*
 * Exception for an unavailable provider, under GeneralSecurityException, with optional message.
 */
namespace java.security
{
	public class NoSuchProviderException : GeneralSecurityException
	{
	    public NoSuchProviderException() {
	    }
	    public NoSuchProviderException(string msg) : base(msg) {
	    }
	}
}
