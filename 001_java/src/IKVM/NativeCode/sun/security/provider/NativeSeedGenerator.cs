/*
 * Fills a seed buffer from the CLR's cryptographic random generator, giving true when filled and
 * false when it raises a cryptographic exception.
 */
using java.lang;

namespace IKVM.NativeCode.sun.security.provider
{
	public sealed class NativeSeedGenerator
	{
		public static bool nativeGenerateSeed(byte[] result)
		{
			try
			{
				System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
				rng.GetBytes(result);
				return true;
			}

			catch (System.Security.Cryptography.CryptographicException)
			{
				return false;
			}
		}
	}
}
