/*
 * Digest failure exception under GeneralSecurityException, built with or without a message.
 */
namespace java.security
{
	public class DigestException : GeneralSecurityException
	{ 
	    public DigestException() {
	    }

	    public DigestException(string msg) : base(msg){
	    }
	}
}
