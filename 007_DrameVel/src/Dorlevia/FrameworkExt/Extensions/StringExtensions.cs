/*
 * Provides string helpers, most of which hide sensitive parts of text. Mask is the core. MaskFull,
 * MaskUrlQuery and the XML masking all build on it, and password values go through MaskPassword,
 * which reveals only whether a value exists. XML masking first parses with IsXml, then edits
 * elements selected by case-insensitive local name. The remaining helpers compare, convert,
 * truncate, append, count-replace and URL-encode strings, or test whether text is XML, JSON or a
 * host name.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web;
using System.Xml.Linq;
using System.Xml.XPath;
using Newtonsoft.Json.Linq;

namespace DrameVel.Cof.FrameworkExt.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Masks each value in an ampersand-separated key=value list. Keys containing "password" in
        /// any case get MaskPassword, and other keys get Mask with default lengths. Pairs without
        /// '=' or with a blank value are kept. Example: user=bob&amp;password=secret gives user=***
        /// (bob is under four characters) and password= followed by twelve stars.
        /// </summary>
        public static string MaskUrlQuery(this string unmaskedUrlQuery, char maskChar = '*')
        {
            // Null, blank and strings with no '=' come back unchanged.
            if(string.IsNullOrWhiteSpace(unmaskedUrlQuery) || !unmaskedUrlQuery.Contains('='))
            {
                return unmaskedUrlQuery;
            }

            string[] keyValuePairs = unmaskedUrlQuery.Split('&');
            for(int i = 0; i < keyValuePairs.Length; i++)
            {
                string keyEqualsValueString = keyValuePairs[i];
                if(keyEqualsValueString.Contains('='))
                {
                    string[] keyValueArray = keyEqualsValueString.Split('=');
                    if(keyValueArray.Length >= 2 && !string.IsNullOrWhiteSpace(keyValueArray[1]))
                    {
                        string maskedValue = keyValueArray[0].Contains("password", StringComparison.OrdinalIgnoreCase)
                            ? keyValueArray[1].MaskPassword(maskChar)
                            : keyValueArray[1].Mask(maskLength: -1, maskChar: maskChar);

                        keyValuePairs[i] = keyValueArray[0] + "=" + maskedValue;
                    }
                }
            }

            return string.Join("&", keyValuePairs);
        }

        /// <summary>
        /// Starts at index 0 and passes int.MaxValue, which Mask treats as "drop the suffix".
        /// Because the run is capped at 12, the result is all mask characters and at most 12 long,
        /// so a 30-character string gives 12 stars.
        /// </summary>
        public static string MaskFull(this string unmaskedString, char maskChar = '*')
        {
            return unmaskedString.Mask(startIndex: 0, maskLength: int.MaxValue, maskChar: maskChar);
        }

        /// <summary>
        /// Keeps a visible head, swaps a middle run of at most 12 characters for maskChar and keeps
        /// a visible tail, so output can be shorter than input. With defaults, "abcdefghij" has
        /// head 3, run 4 and tail 3, giving "abc****hij". A 60-character string gives 12 + 12 stars
        /// + 12, dropping 24 characters.
        /// </summary>
        public static string Mask(this string unmaskedString, int startIndex = -1, int maskLength = -1, char maskChar = '*')
        {
            const int maxUnmaskedPartLength = 12;
            // Saved before maskLength is rewritten, so MaskFull's int.MaxValue can still be
            // recognized at the end.
            int desiredMaskLength = maskLength;

            // Blank input and strings under four characters are fully masked at their own length;
            // null yields an empty string, not null.
            if(string.IsNullOrWhiteSpace(unmaskedString) || unmaskedString.Length < 4)
            {
                return new string(maskChar, unmaskedString?.Length ?? 0);
            }

            if(startIndex < 0)
            {
                startIndex = Math.Min(maxUnmaskedPartLength, unmaskedString.Length / 3);
            }

            var charLengthFromEnd = 0;
            if(maskLength < 1)
            {
                // Without an explicit length, the run spans what lies between two equal heads, and
                // the tail is whatever remains. Abs keeps the run non-negative when an explicit
                // head exceeds half the string.
                maskLength = Math.Abs(unmaskedString.Length - startIndex * 2);
                charLengthFromEnd = Math.Min(maxUnmaskedPartLength, unmaskedString.Length - startIndex - maskLength);
            }

            // Ensures at least one character is left for the masked run.
            if(startIndex > unmaskedString.Length - 1)
            {
                startIndex = unmaskedString.Length - 1;
            }

            if(maskLength > unmaskedString.Length)
            {
                maskLength = unmaskedString.Length;
            }

            string unMaskedMaskString1 = startIndex < 1 ? string.Empty : new string(unmaskedString.Take(startIndex).ToArray());
            maskLength = Math.Min(maxUnmaskedPartLength, Math.Min(maskLength, unmaskedString.Length - unMaskedMaskString1.Length));
            string maskedPart = new string(maskChar, maskLength);
            // With a computed tail, the suffix is the last charLengthFromEnd characters; otherwise
            // it resumes right after the run.
            int skipStart = charLengthFromEnd > 0 ? unmaskedString.Length - charLengthFromEnd : startIndex + maskLength;
            string unMaskedPart2 = new string(unmaskedString.Skip(skipStart).ToArray());
            return unMaskedMaskString1 + maskedPart + (desiredMaskLength == int.MaxValue ? string.Empty : unMaskedPart2);
        }

        /// <summary>
        /// Reports only presence: "**NONE**" for null or empty and "**PROVIDED**" otherwise. With
        /// maskChar, the result is a run 8 or 12 characters long, so the two cases remain
        /// distinguishable.
        /// </summary>
        public static string MaskPassword(this string password, char? maskChar = null)
        {
            string maskString = string.IsNullOrEmpty(password) ? "**NONE**" : "**PROVIDED**";
            return maskChar == null ? maskString : new string(maskChar.Value, maskString.Length);
        }

        /// <summary>
        /// Blank or non-XML text is returned unchanged. Parsed XML is re-serialized, so its
        /// formatting can change.
        /// </summary>
        public static string MaskXml(this string unmaskedString, char maskChar = '*', bool disableFormatting = false)
        {
            if(string.IsNullOrWhiteSpace(unmaskedString))
            {
                return unmaskedString;
            }

            if(unmaskedString.IsXml(out XDocument xDoc) && xDoc != null)
            {
                return MaskXml(xDoc, maskChar, disableFormatting);
            }

            return unmaskedString;
        }

        /// <summary>
        /// Rewinds a seekable stream; a non-seekable one is read from its current position.
        /// Disposing the StreamReader also disposes the stream.
        /// </summary>
        public static string MaskXml(this Stream stream, char maskChar = '*', bool disableFormatting = false)
        {
            if(stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            if(stream.CanSeek)
            {
                stream.Seek(0, SeekOrigin.Begin);
            }

            using(var sr = new StreamReader(stream))
            {
                string unmaskedText = sr.ReadToEnd();
                return MaskXml(unmaskedText, maskChar, disableFormatting);
            }
        }

        /// <summary>
        /// Null, empty and whitespace-only values count as equal to each other. Otherwise values
        /// are trimmed and compared ordinally ignoring case, so " Abc " matches "abc" but null does
        /// not match "x".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsEquivalent(this string first, string second)
        {
            if(string.IsNullOrWhiteSpace(first) && string.IsNullOrWhiteSpace(second))
            {
                return true;
            }

            return string.Equals(first?.Trim(), second?.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// After trimming, true/false in any case parse normally. Any other text is true only if it
        /// is exactly "1", so "yes", "0" and blank input all give false.
        /// </summary>
        public static bool ToBool(this string str)
        {
            if(string.IsNullOrWhiteSpace(str))
            {
                return false;
            }

            str = str.Trim();

            if(!bool.TryParse(str, out bool b))
            {
                return "1".Equals(str, StringComparison.Ordinal);
            }

            return b;
        }

        /// <summary>
        /// Only blank input maps to null; unrecognized text still gives false.
        /// </summary>
        public static bool? ToNullableBool(this string str)
        {
            if(string.IsNullOrWhiteSpace(str))
            {
                return null;
            }

            return str.ToBool();
        }

        public static bool AppendLineIfNotEmpty(this StringBuilder stringBuilder, string line, bool trim = true)
        {
            return stringBuilder.AppendLineIf(line, !string.IsNullOrWhiteSpace(line), trim);
        }

        /// <summary>
        /// Trims only spaces, carriage returns and line feeds, not tabs, and returns whether
        /// anything was appended.
        /// </summary>
        public static bool AppendLineIf(this StringBuilder stringBuilder, string line, bool condition, bool trim = true)
        {
            if(!condition)
            {
                return false;
            }

            stringBuilder.AppendLine(trim ? line.Trim(' ', '\r', '\n') : line);
            return true;
        }

        /// <summary>
        /// Takes the specified number of characters from the start and the specified number of characters from the end of the string. If their sum is equal or bigger than the initial string the full original string is returned (even if they don't match). If the number of characters to take from one end is bigger than the number of remaining
        /// characters all remaining characters are added until the end of the string.
        /// </summary>
        /// <exception cref="ArgumentException">Either takeFromStart or takeFromEnd shall be &gt; 0</exception>
        /// <param name="original">the string to shorten</param>
        /// <param name="takeFromStart">The number of characters to take from the beginning of the string. May not be null AND takeFromEnd in order to prevent ArgumentException.</param>
        /// <param name="takeFromEnd">The number of characters to take from the end of the string. May not be null AND takeFromStart in order to prevent ArgumentException.</param>
        /// <param name="ellipsis">The string to add to show the omission of parts of the string</param>
        /// <returns>the shortened string</returns>
        public static string Truncate(this string original, int takeFromStart, int takeFromEnd = 0, string ellipsis = "…")
        {
            // Null or empty input returns before the argument check, so it never throws.
            if(string.IsNullOrEmpty(original))
            {
                return original;
            }

            if(takeFromStart < 1 && takeFromEnd < 1)
            {
                throw new ArgumentException("Either takeFromStart or takeFromEnd shall be > 0");
            }

            ellipsis = ellipsis ?? string.Empty;

            // Clamps the tail so it cannot overlap the head. For length 10 with start 8 and end 5,
            // end becomes 2, and the sum of 10 returns the original.
            if(takeFromEnd > original.Length - takeFromStart)
            {
                takeFromEnd = original.Length - takeFromStart;
            }

            if(takeFromStart + takeFromEnd >= original.Length)
            {
                return original;
            }

            var sb = new StringBuilder(original, 0, takeFromStart, takeFromStart + takeFromEnd);
            // Spaces surround the ellipsis only when both ends are kept. "abcdefghij" with 3 and 2
            // gives "abc … ij", with 3 and 0 "abc…", and with 0 and 3 "…hij".
            bool noFirstOrLastPart = takeFromEnd < 1 || takeFromStart < 1;
            sb.Append((noFirstOrLastPart ? string.Empty : " ") + ellipsis + (noFirstOrLastPart ? string.Empty : " "));

            if(takeFromEnd < 1)
            {
                return sb.ToString();
            }

            for(int i = original.Length - takeFromEnd; i < original.Length; i++)
            {
                sb.Append(original[i]);
            }

            return sb.ToString();
        }

        public static bool Contains(this string original, string value, StringComparison comparison)
        {
            return original.IndexOf(value, comparison) >= 0;
        }

        /// <summary>
        /// Replaces only the first maxReplacements matches, left to right: "a.b.c.d" with '.' to
        /// '-' and 2 gives "a-b-c.d".
        /// </summary>
        public static string ReplaceByCount(this string original, char oldChar, char newChar, int maxReplacements)
        {
            if(string.IsNullOrEmpty(original) || maxReplacements < 1)
            {
                return original;
            }

            int lengthOfOuter = original.Length;
            var stringBuilder = new StringBuilder();
            for(int i1 = 0; i1 < lengthOfOuter; i1++)
            {
                char currentChar = original[i1];
                if(currentChar == oldChar && maxReplacements > 0)
                {
                    maxReplacements--;
                    currentChar = newChar;
                }

                stringBuilder.Append(currentChar);
            }

            return stringBuilder.ToString();
        }
        /// <summary>
        /// HttpUtility.UrlEncode writes spaces as '+'.
        /// </summary>
        public static string UrlEncode(this string plainText)
        {
            return string.IsNullOrEmpty(plainText) ? plainText : HttpUtility.UrlEncode(plainText);
        }

        /// <summary>
        /// Any parse exception yields false and leaves xDoc null. On success, the parsed document
        /// is handed out so callers need not parse again.
        /// </summary>
        public static bool IsXml(this string text, out XDocument xDoc)
        {
            xDoc = null;
            if(string.IsNullOrEmpty(text))
            {
                return false;
            }

            try
            {
                xDoc = XDocument.Parse(text);
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Works like IsXml; any JSON value counts, including a bare number or string.
        /// </summary>
        public static bool IsJson(this string text, out JToken jToken)
        {
            jToken = null;

            if(string.IsNullOrEmpty(text))
            {
                return false;
            }

            try
            {
                jToken = JToken.Parse(text);
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Edits the document in place, changing only non-empty elements. Assigning Value replaces
        /// any child elements with the masked text. ToList is required for List.ForEach and fixes
        /// the matches before values change.
        /// </summary>
        internal static string MaskXml(XDocument xmlDoc, char maskChar = '*', bool disableFormatting = false)
        {
            try
            {
                // Mask tickets as they might be very security relevant
                xmlDoc.XPathSelectElements($"//*[{ToLowerCaseEq("Ticket")} or {ToLowerCaseEq("Ticket2")} " +
                    $"or {ToLowerCaseEq("ReentranceToken")}]").Where(e => !e.IsEmpty).ToList().ForEach(t => t.Value = Mask(t.Value, maskChar: maskChar));

                // Mask signatures because they will not be valid any longer
                xmlDoc.XPathSelectElements($"//*[{ToLowerCaseEq("DigestValue")} or {ToLowerCaseEq("SignatureValue")} or {ToLowerCaseEq("Modulus")} " +
                                           $"or {ToLowerCaseEq("X509Certificate")}]").Where(e => !e.IsEmpty).ToList().ForEach(t => t.Value = Mask(t.Value, maskChar: maskChar));

                // Mask password
                xmlDoc.XPathSelectElements($"//*[{ToLowerCaseEq("Password")}]").Where(e => !e.IsEmpty).ToList().ForEach(t => t.Value = t.Value.MaskPassword(maskChar));
                return xmlDoc.ToString(disableFormatting ? SaveOptions.DisableFormatting : SaveOptions.None);
            }
            catch(Exception)
            {
                // Any failure returns a fixed placeholder of five mask characters, MASKED and five
                // mask characters, never partly masked text.
                return new string(maskChar, 5) + "MASKED" + new string(maskChar, 5);
            }
        }

        /// <summary>
        /// XPath 1.0 lacks a lower-case function, so translate maps A to Z onto a to z. "Ticket"
        /// becomes a test for 'ticket' on the local name, which ignores namespace prefixes.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static string ToLowerCaseEq(this string localName)
        {
            return $"translate(local-name(),'ABCDEFGHIJKLMNOPQRSTUVWXYZ','{"abcdefghijklmnopqrstuvwxyz"}')='{localName.ToLower()}'";
        }

        /// <summary>
        /// Uses the trimmed text after the last underscore, ignoring trailing underscores. Returns
        /// its host if it parses as an absolute URI with a host; otherwise returns the segment
        /// itself if Uri.CheckHostName recognizes it. Example: "conn_srv01" yields "srv01".
        /// </summary>
        public static bool TryGetHostNameFromIdString(this string idString, out string hostName)
        {
            hostName = null;
            if(string.IsNullOrEmpty(idString))
            {
                return false;
            }

            string reconstructedUri = idString.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault()?.Trim();
            if(string.IsNullOrEmpty(reconstructedUri))
            {
                return false;
            }

            // Some calls check if it is Host or URI
            // Throw an exception if it fails (bugged implementation in .Net Framework: https://github.com/xunit/xunit/issues/1262#issuecomment-553128147)
            if(Uri.TryCreate(reconstructedUri, UriKind.Absolute, out Uri uriFromUrl) && !string.IsNullOrEmpty(uriFromUrl.Host))
            {
                hostName = uriFromUrl.Host;
                return true;
            }

            if(Uri.CheckHostName(reconstructedUri) == UriHostNameType.Unknown)
            {
                return false;
            }

            hostName = reconstructedUri;
            return true;
        }

    }
}
