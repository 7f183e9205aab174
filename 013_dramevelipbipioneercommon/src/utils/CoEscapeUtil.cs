using System;
using System.Text;

namespace dramevel.ip.bi.pioneer.common.utils
{
    public class CoEscapeUtil
    {
        public const char ESCAPE_CHARACHTER = '\\';

        /// <summary>
        /// Performs an IndexOf ignoring the escaped characters
        /// </summary>
        public static int IndexOf(string iString, char iValue)
        {
            if (String.IsNullOrEmpty(iString))
            {
                return -1;
            }

            string[] tempSplits = iString.Split(iValue);

            if (tempSplits.Length < 2)
            {
                return -1;
            }

            int toRet = -1;
            for (int i = 1; i < tempSplits.Length; i++)
            {
                if (!tempSplits[i - 1].EndsWith("\\"))
                {
                    for (int z = 0; z < i; z++)
                    {
                        // Starts from -1 and adds each part length plus its separator, which lands
                        // on the separator itself.
                        toRet += tempSplits[z].Length + 1;
                    }
                    return toRet;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the last index of iValue that is not escaped in
        /// iString.
        /// </summary>
        /// <param name="iString">The string.</param>
        /// <param name="iValue">The character to look for.</param>
        /// <returns>The last index found.</returns>
        public static int LastIndexOf(string iString, char iValue)
        {
            int lastDelimiter = -1;

            if (iString == null)
            {
                throw new NullReferenceException("iString is null");
            }

            lastDelimiter = -1;
            for (int i = iString.Length - 1; i > 0; i--)
            {
                if (iString[i] == iValue)
                {
                    if (iString[i - 1] == ESCAPE_CHARACHTER)
                    {
                        // iString is escaped so do not accept it as a delimiter
                        // skip the escape character and move on.
                        i--;
                    }
                    else
                    {
                        lastDelimiter = i;
                        break;
                    }
                }
            }

            // we don't want the first character to contain a delimiter because it might actually
            // be a delimiter
            if (lastDelimiter == -1 && iString.Length > 0 && iString[0] == iValue)
            {
                lastDelimiter = 0;
            }

            return lastDelimiter;
        }

        /// <summary>
        /// Escapes a string if it contains the char
        /// </summary>
        /// <param name="iString">The string to escape.</param>
        /// <param name="iCharToEscape">The char to escape.</param>
        public static string Escape(string iString, char iCharToEscape)
        {
            return Escape(iString, new char[] { iCharToEscape });
        }

        /// <summary>
        /// Escapes a string with one char
        /// </summary>
        public static string Escape(string iString, char[] iCharToEscape)
        {
            if (iString == null)
            {
                throw new NullReferenceException("iString parameter is null");
            }

            if (iCharToEscape == null || iCharToEscape.Length == 0)
            {
                // An empty or null list returns a copy unchanged.
                return (string)iString.Clone();
            }

            StringBuilder escapedString = new StringBuilder(iString.Length * 2);

            for (int i = 0; i < iString.Length; i++)
            {
                bool escape = false;

                for (int j = 0; j < iCharToEscape.Length; j++)
                {
                    if (iString[i] == iCharToEscape[j])
                    {
                        escape = true;
                        break;
                    }
                }
                if (escape)
                {
                    escapedString.Append(ESCAPE_CHARACHTER);
                }
                escapedString.Append(iString[i]);
            }
            return escapedString.ToString();
        }

        /// <summary>
        /// Splits a string
        /// </summary>
        public static string[] Split(string iStringToSplit, char iSeparator)
        {
            string[] toRet = null;
            if (iStringToSplit == null)
            {
                throw new NullReferenceException("iStringToSplit parameter is null");
            }

            // get the length of the array
            if (iStringToSplit.Length == 0)
            {
                toRet = new string[1];
                toRet[0] = string.Empty;
            }
            else
            {
                // first one
                int count = 0;
                // The count loop starts at 1, so a leading separator is counted here.
                if (iStringToSplit[0] == iSeparator)
                {
                    // then it starts with a delimiter so we will count
                    // an empty string as being the first one.
                    count++;
                }

                for (int i = 1; i < iStringToSplit.Length; i++)
                {
                    if (iStringToSplit[i] == iSeparator
                        && iStringToSplit[i - 1] != ESCAPE_CHARACHTER)
                    {
                        count++;
                    }
                }
                // Separators plus one; the fill below must produce exactly this many elements.
                toRet = new string[count + 1];

                // Now do the splits
                int ndx = 0;
                StringBuilder tempString = new StringBuilder();

                // The first character was a delimiter so add
                // an empty string and don't add the character
                // to the buffer above.
                if (iStringToSplit[0] == iSeparator)
                {
                    toRet[ndx++] = string.Empty;
                }
                else
                {
                    tempString.Append(iStringToSplit[0]);
                }

                for (int i = 1; i < iStringToSplit.Length; i++)
                {
                    // This is not a delimiter so add the character
                    // and go on
                    if (iStringToSplit[i] != iSeparator)
                    {
                        tempString.Append(iStringToSplit[i]);
                    }
                    // Delimiter was escaped
                    else if (iStringToSplit[i - 1] == ESCAPE_CHARACHTER)
                    {
                        tempString.Append(iStringToSplit[i]);
                    }
                    // a new element
                    else
                    {
                        toRet[ndx++] = tempString.ToString();
                        tempString.Length = 0;
                    }
                }

                // Obviously the last one does not have a delimiter
                toRet[ndx++] = tempString.ToString();
            }
            return toRet;
        }

        /// <summary>
        /// This method removes the escaped character ('\') from
        /// a string
        /// </summary>
        public static string UnEscape(string iString)
        {
            if (iString == null)
            {
                throw new NullReferenceException("iString parameter is null");
            }

            if (iString.Length < 2)
            {
                return (string)iString.Clone();
            }

            StringBuilder unescapedString = new StringBuilder(iString.Length);

            int i = 0;
            int lastCharSkippedIndex = -1;
            // Stops before the last char so i + 1 is always in range; the last char is decided
            // after the loop.
            for (; i < iString.Length - 1; i++)
            {
                // The character was escaped
                if (iString[i] == ESCAPE_CHARACHTER)
                {
                    unescapedString.Append(iString[i + 1]);
                    lastCharSkippedIndex = i + 1;
                    i++;
                }
                else
                {
                    unescapedString.Append(iString[i]);
                    lastCharSkippedIndex = i;
                }
            }

            // we skipped the end character
            if (lastCharSkippedIndex == iString.Length - 2
                || (iString.Length > 1 && iString[iString.Length - 2] != ESCAPE_CHARACHTER))
            {
                unescapedString.Append(iString[iString.Length - 1]);
            }
            return unescapedString.ToString();
        }

        /// <summary>
        /// Trims whitespace from both ends of a string.
        /// If a '\' remains at the end, the whitespace character it escapes is kept.
        /// </summary>
        /// <param name="stringToTrim"></param>
        public static string Trim(String stringToTrim)
        {
            int begin = 0;
            while (begin < stringToTrim.Length)
            {
                if (char.IsWhiteSpace(stringToTrim[begin]))
                {
                    ++begin;
                }
                else
                {
                    break;
                }
            }

            int end = stringToTrim.Length - 1;
            while (end >= 0)
            {
                var c = stringToTrim[end];
                if (!char.IsWhiteSpace(c))
                {
                    if (c == ESCAPE_CHARACHTER)
                    {
                        //This means that the \ was not escaping another whitespace character:
                        //so add the '\' back to the list. (\t is most common)
                        ++end;
                    }
                    break;
                }
                --end;
            }

            int substringBegin = end - begin + 1;
            var length = stringToTrim.Length - begin;
            // Clamps the length so the step past end cannot run beyond the string, and the zero
            // floor covers an end left before begin.
            int substringLength = (substringBegin) > length ? length : (substringBegin);
            if (substringLength < 0)
            {
                substringLength = 0;
            }

            return stringToTrim.Substring(begin, substringLength);
        }
    }
}
