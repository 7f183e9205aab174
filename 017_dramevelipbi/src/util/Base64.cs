namespace dramevel.ip.bi.util
{
	/// <summary>
	/// Base64 encoding of byte arrays, in the standard alphabet with "=" padding and no line
	/// breaks.
	/// </summary>
	public sealed class Base64 : java.lang.Object
	{
		private Base64()
		{
		}

		public static string encode(byte[] bytes)
		{
			return System.Convert.ToBase64String(bytes);
		}

		public static char[] encodeAsArray(byte[] bytes)
		{
			return encode(bytes).ToCharArray();
		}

		public static byte[] decode(string encoded)
		{
			return System.Convert.FromBase64String(encoded);
		}

		public static byte[] decode(char[] encoded)
		{
			return System.Convert.FromBase64CharArray(encoded, 0, encoded.Length);
		}
	}
}
