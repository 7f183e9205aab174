/*
 * Decodes percent-encoded text by collecting consecutive %xx bytes and turning each run into
 * characters with the chosen encoding, so a character of several bytes is decoded whole.
 */
namespace java.net
{
    /// <summary>
    /// Decodes text in the form used for URL parameters: "+" stands for a space and "%xx" for a
    /// byte of the given encoding.
    /// </summary>
    public class URLDecoder : java.lang.Object
    {
        public static string decode(string s, string enc)
        {
            System.Text.Encoding encoding;
            try
            {
                encoding = System.Text.Encoding.GetEncoding(enc);
            }
            catch (System.ArgumentException)
            {
                // Encoding.GetEncoding reports an unknown name with ArgumentException, which
                // becomes Java's UnsupportedEncodingException.
                throw new java.io.UnsupportedEncodingException(enc);
            }
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            System.Collections.Generic.List<byte> bytes = new System.Collections.Generic.List<byte>();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                // A '%' must have two characters after it; with fewer, as in a trailing "%4", it
                // is copied as text.
                if (c == '%' && i + 2 < s.Length)
                {
                    bytes.Add(System.Convert.ToByte(s.Substring(i + 1, 2), 16));
                    i += 2;
                    continue;
                }
                // A pending run is flushed before any plain character, so "%C3%A9+x" decodes its
                // two bytes together and then gives a space and "x".
                if (bytes.Count > 0)
                {
                    result.Append(encoding.GetString(bytes.ToArray()));
                    bytes.Clear();
                }
                result.Append(c == '+' ? ' ' : c);
            }
            // Flushes a run that ends the input.
            if (bytes.Count > 0)
            {
                result.Append(encoding.GetString(bytes.ToArray()));
            }
            return result.ToString();
        }
    }
}
