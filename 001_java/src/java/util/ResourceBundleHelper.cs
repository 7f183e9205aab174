using System;

namespace java.util
{
    public class ResourceBundleHelper
    {
        public static String[] splitIntoLines(String content)
        {
            // A "\n\r" pair counts as one break because it is listed first, and "\r\n" also counts
            // as one. A lone "\r" does not split. Text with no break gives a one-element array.
            return content.Split(new String[] { "\n\r", "\r\n", "\n" }, StringSplitOptions.None);
        }

        public class KeyValuePair 
        {
            private String key;
            private String value;
            public KeyValuePair(String key, String value)
            {
                this.key = key;
                this.value = value;
            }

            public String getKey()
            {
                return key;
            }
            public String getValue()
            {
                return value;
            }
        }

        /// <summary>
        /// Only a line with exactly one unescaped '=' gives a pair. No '=' or a second one returns
        /// null. Backslashes stay in the key and value, so "a\=b=c" gives key "a\=b" and value "c".
        /// </summary>
        public static ResourceBundleHelper.KeyValuePair getKeyValuePair(String line)
        {
            /*
            * If the '=' is escaped, we don't want to use it to split the strings
            */
            int end = line.Length;
            int pos;
            int index = -1;
            bool isBackslashed = false;
            for (pos = 0; pos < end; pos++)
            {
                char c = line.ToCharArray()[pos];
                // If we are backslashed, we don't want to process it. Reset it for next iteration.
                if (isBackslashed)
                {
                    // The character after a backslash is skipped, so "\\" escapes itself and the
                    // '=' after it still splits.
                    isBackslashed = false;
                }
                else
                {
                    if (c == '=')
                    {
                        // Have already found at least one '=', not using it.
                        if (index > -1)
                        {
                            index = -1;
                            break;
                        }
                        // Found possible index to break at.
                        index = pos;
                    }
                    if (c == '\\')
                    {
                        isBackslashed = true;
                    }
                }
            }

            if (index > -1)
            {
                var lhs = line.Substring(0, index);
                var rhs = line.Substring(index + 1, end - (index + 1));
                return new ResourceBundleHelper.KeyValuePair(lhs, rhs);
            }
            return null;
        }
    }
}
