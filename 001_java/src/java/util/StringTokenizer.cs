/*
 * Splits the input string once, when the tokenizer is built, into an array of non-empty tokens,
 * then hands them out in order through an index that only moves forward. countTokens,
 * hasMoreTokens and nextToken all read that index, and the Enumeration methods delegate to the
 * token methods.
 */
using System;

namespace java.util
{
    using java.lang;

    public class StringTokenizer : java.lang.Object, Enumeration
    {
        public StringTokenizer(string str, string delim)
            :
            this(str, delim, false)
        {
        }

        private char[] mDelimiter = new char[] { ' ', '\t', '\n', '\r', '\f' };
        /// <summary>
        /// Stays null when the string is empty or the delimiter set is null; every reader treats
        /// null as holding zero tokens.
        /// </summary>
        private string[] mTokens = null;
        /// <summary>
        /// Index of the next token to return; nextToken advances it, and countTokens counts from
        /// here to the end.
        /// </summary>
        private int mCurrentPositionWithinTokens = 0;

        private StringTokenizer(string str, string delim, bool returnDelims)
        {
                if (str == null)
                {
                    throw new java.lang.NullPointerException();
                }


                if (delim != null)
                {
                    mDelimiter = delim.ToCharArray();
                    if (!string.IsNullOrEmpty(str))
                    {
                        // Empty entries are dropped, so adjacent delimiters yield no empty
                        // tokens. For example, "a,,b" split on ',' gives "a", "b".
                        mTokens = str.Split(mDelimiter, StringSplitOptions.RemoveEmptyEntries);
                    }
                }

        }

        public StringTokenizer(string str)
            :
            this(str, " \t\n\r\f", false)
        {
        }       

        public virtual int countTokens()
        {
                int count = 0;

                  if (mTokens != null)
                {
                    // For example, three tokens with one already taken gives 3 - 1 = 2.
                    count = mTokens.Length - mCurrentPositionWithinTokens;
                }

                return count;

        }

        public virtual bool hasMoreTokens()
        {
                bool result = false;

                if (mTokens != null)
                {
                    result = mCurrentPositionWithinTokens < mTokens.Length;
                }

                return result;
        
        }

        public virtual string nextToken()
        {
                // Throws once all tokens are taken, or when no split happened, instead of indexing
                // past the array.
                if ( mTokens == null || mCurrentPositionWithinTokens >= mTokens.Length)
                {
                    throw new NoSuchElementException("There are no more tokens in this tokenizer's string!");
                }

                string token = mTokens[mCurrentPositionWithinTokens];
                mCurrentPositionWithinTokens++; // increment to position of next token

                return token;

        }

        public virtual bool hasMoreElements()
        {
            return hasMoreTokens();
        }

        public virtual object nextElement()
        {
            return nextToken();
        }

     

    }
}
