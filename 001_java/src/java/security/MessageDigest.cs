using java.io;

namespace java.security
{
	/// <summary>
	/// Computes a digest (such as "MD5") of the bytes handed to update with the CLR's
	/// hash algorithm of that name; digest ends the computation and starts the next one afresh.
	/// </summary>
	public abstract class MessageDigest : MessageDigestSpi
	{
	       private System.Security.Cryptography.HashAlgorithm algorithm;

	       protected MessageDigest()
	       {
	       }

	       public static MessageDigest getInstance(string algorithm)
	       {
	              System.Security.Cryptography.HashAlgorithm hash = algorithm == null ? null : System.Security.Cryptography.HashAlgorithm.Create(algorithm);
	              if (hash == null)
	              {
	                     throw new NoSuchAlgorithmException(algorithm + " MessageDigest not available");
	              }
	              return new Digest { algorithm = hash };
	       }

	       public virtual void reset() => algorithm.Initialize();

	       public virtual void update(byte[] input) => algorithm.TransformBlock(input, 0, input.Length, null, 0);

	       public virtual byte[] digest()
	       {
	              algorithm.TransformFinalBlock(new byte[0], 0, 0);
	              byte[] result = algorithm.Hash;
	              algorithm.Initialize();
	              return result;
	       }

	       public virtual byte[] digest(byte[] input)
	       {
	              update(input);
	              return digest();
	       }

	       private sealed class Digest : MessageDigest
	       {
	       }
	}
}
