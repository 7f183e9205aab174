/*
 * KeyException subtype for key management failures, with optional message text.
 */
namespace java.security
{
	public class KeyManagementException : KeyException
	{
	    public KeyManagementException() {
	    }
	    public KeyManagementException(string msg) : base(msg) {
	    }
	}
}
