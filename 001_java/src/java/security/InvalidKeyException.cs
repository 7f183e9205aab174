/*
 * Key-specific failure, a KeyException subclass, built with or without message text.
 */
namespace java.security
{
	public class InvalidKeyException : KeyException
	{
	    public InvalidKeyException() {
	    }
	    public InvalidKeyException(string msg) : base(msg) {
	    }
	}
}
