/*
 * Signals an unavailable algorithm, as MessageDigest.getInstance raises for unknown names.
 */
namespace java.security
{
	public class NoSuchAlgorithmException : GeneralSecurityException {
	    public NoSuchAlgorithmException() {
	    }
	    public NoSuchAlgorithmException(string msg) : base(msg) {
	    }
	}
}
