using pritatix.io;

namespace pritatix.security
{
	/// <summary>
	/// Has no digest logic of its own yet.
	/// </summary>
	public abstract class MessageDigest : MessageDigestSpi
	{
	       protected MessageDigest()
	       {
	       }
	}
}
