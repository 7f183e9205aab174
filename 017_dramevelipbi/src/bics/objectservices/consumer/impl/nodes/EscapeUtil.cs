/*
 * Percent-escapes the three characters '.', '/' and '%' in a string, and can reverse that
 * escaping. A static map is built once in the type initializer. escape uses that map to replace
 * each mapped character with its tag and copies every other character unchanged. unescape does not
 * use the map; it decodes any '%' followed by two hex digits. Both methods build their result in a
 * builder from BiStringBuilderFactory and finish with resolveAndRelease.
 */
using System;

using IKVM.Attributes;

using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.bics.objectservices.consumer.impl.nodes
{

	public class EscapeUtil : java.lang.Object
	{
		/// <summary>
		/// Keys are boxed java.lang.Character values, so every lookup must box the char as well;
		/// the map is filled only in the static constructor.
		/// </summary>
		private static java.util.Map s_escapeMap;

			[LineNumberTable(new byte[] { 159, 172, 103, 246, 70, 115, 100, 137, 147, 103, 105, 101, 233, 55, 235, 77})]
public static string escape(string value) 
		{
			char[] charArray = value.ToCharArray();

			BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EscapeUtil).TypeHandle), value.Length);

			foreach (var c0 in charArray) {
				int c = (int)c0;
				java.lang.Character ch = new java.lang.Character((char) c);
				// Example: "a/b" becomes "a%2Fb". '%' itself becomes "%25", so a later unescape
				// cannot mistake a literal percent sign for a tag.
				string escapeTag = (string)s_escapeMap.get(ch);
				if (escapeTag != null)
				{
					sb.append(escapeTag);
				}
				else
				{
					sb.append((char)c);
				}
			}

			return sb.resolveAndRelease();
		}

			[LineNumberTable(new byte[] { 10, 103, 182, 103, 132, 104, 106, 191, 1, 103, 199, 114, 106, 119, 106, 119, 
				103, 101, 255, 1, 69, 114, 106, 119, 106, 119, 103, 101, 191, 1, 105, 138, 100, 101, 232, 24, 236, 108})]
	public static string unescape(string value) 
	{
		char[] charArray = value.ToCharArray();

		BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EscapeUtil).TypeHandle), value.Length);

		for (int i = 0; i < charArray.Length; i++) {
			int c = charArray[i];
			if (c == '%') {
				// Both hex digits after '%' must be present; input ending in "%" or "%A" throws
				// rather than reading past the array.
				if (i + 2 >= charArray.Length) {
					throw new java.lang.IllegalArgumentException("Escaping tag without two hexadecimal escape numbers: " + value);
				}
				int c1 = charArray[i + 1];
				int c2 = charArray[i + 2];
				int i1; int i2; int key;
				if (c1 >= 'A' && c1 <= 'F')
				{
					i1 = c1 - 'A' + 10;
				}
				else if (c1 >= 'a' && c1 <= 'f')
				{
					i1 = c1 - 'a' + 10;
				}
				else if (c1 >= '0' && c1 <= '9')
				{
					i1 = c1 - '0';
				}
				else {
					throw new java.lang.IllegalArgumentException("Decoding hex error: Ilegal character: " + value);
				}
				if (c2 >= 'A' && c2 <= 'F')
				{
					i2 = c2 - 'A' + 10;
				}
				else if (c2 >= 'a' && c2 <= 'f')
				{
					i2 = c2 - 'a' + 10;
				}
				else if (c2 >= '0' && c2 <= '9')
				{
					i2 = c2 - '0';
				}
				else {
					throw new java.lang.IllegalArgumentException("Decoding hex error: Ilegal character: " + value);
				}
				// The high nibble is shifted left by four and the low nibble added: "%2F" gives
				// 2<<4 + 15 = 47, the '/' character. "%41" decodes to 'A' even though escape never
				// produces it.
				key = (i1 << 4) + i2;
				sb.append((char)key);
				// Skips the two hex digits; the loop's own increment then moves past the second of
				// them.
				i += 2;
			}
			else {
				sb.append((char) c);
			}
		}

		return sb.resolveAndRelease();
	}

		[LineNumberTable(new byte[] { 159, 157, 170, 119, 119, 119})]
	static EscapeUtil() 
	{
		s_escapeMap = new java.util.HashMap();
		s_escapeMap.put(new java.lang.Character('.'), "%2E");
		s_escapeMap.put(new java.lang.Character('/'), "%2F");
		s_escapeMap.put(new java.lang.Character('%'), "%25");
	}
	

			[LineNumberTable(14)]
public EscapeUtil(){}
    }
}
