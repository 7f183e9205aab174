namespace java.net
{
    /// <summary>
    /// Encodes text in the form used for URL parameters: letters, digits and ".-*_" stay, a space
    /// becomes "+" and every other character "%XX" for each of its bytes in the given encoding.
    /// </summary>
    public class URLEncoder : java.lang.Object
    {
        public static string encode(string s, string enc)
        {
            System.Text.Encoding encoding;
            try
            {
                encoding = System.Text.Encoding.GetEncoding(enc);
            }
            catch (System.ArgumentException)
            {
                throw new java.io.UnsupportedEncodingException(enc);
            }
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            foreach (byte b in encoding.GetBytes(s))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || ".-*_".IndexOf(c) >= 0)
                {
                    result.Append(c);
                }
                else
                {
                    result.Append(c == ' ' ? "+" : "%" + b.ToString("X2"));
                }
            }
            return result.ToString();
        }
    }
}
