/*
 * String helpers for the selection parser that treat a backslash as escaping the next character,
 * while two backslashes in a row stand for one literal backslash that escapes nothing. Each helper
 * scans left to right with the same flag, set by an unescaped backslash and cleared by any other
 * character, so separators, wildcards and whitespace are ignored when escaped. Searching,
 * splitting and trimming leave the backslashes in place; only Unescape removes them, which is why
 * the parser unescapes operands last.
 */
namespace dramevel.ip.bi.pioneer.core.utils.InputStringParsing
{
    using System.Collections.Generic;
    using System.Text;

    internal static class ParsingUtils
    {

        private const char EscapeCharacter = '\\';

        /// <summary>
        /// Only the first character of the searched text has to be unescaped; the rest is matched
        /// with StartsWith from that position. For "a\ - b - c" and " - ", the space at index 2 is
        /// escaped, so the result is 6.
        /// </summary>
        internal static int IndexOfFirstUnescaped(string stringToAnalyze, string stringToFind)
        {
            char firstCharToFind = stringToFind[0];
            int index = 0;
            bool lastCharIsEscapeCharacter = false;
            foreach (char currentChar in stringToAnalyze)
            {
                if (!lastCharIsEscapeCharacter && firstCharToFind == currentChar)
                {
                    if (stringToAnalyze.Substring(index).StartsWith(stringToFind))
                    {
                        return index;
                    }
                }

                // Toggling means a second backslash clears the flag again, so the character after
                // a doubled backslash is not escaped.
                if (EscapeCharacter == currentChar)
                {
                    lastCharIsEscapeCharacter = !lastCharIsEscapeCharacter;
                }
                else
                {
                    lastCharIsEscapeCharacter = false;
                }

                index++;
            }

            return -1;
        }

        /// <summary>
        /// Returns -1 for empty input or when every occurrence is escaped.
        /// </summary>
        internal static int IndexOfFirstUnescaped(string stringToAnalyze, char characterToFind)
        {
            int index = 0;
            bool lastCharIsEscapeCharacter = false;
            foreach (char currentChar in stringToAnalyze)
            {
                if (!lastCharIsEscapeCharacter && characterToFind == currentChar)
                {
                    return index;
                }

                if (EscapeCharacter == currentChar)
                {
                    lastCharIsEscapeCharacter = !lastCharIsEscapeCharacter;
                }
                else
                {
                    lastCharIsEscapeCharacter = false;
                }

                index++;
            }

            return -1;
        }

        /// <summary>
        /// Each backslash that is not itself escaped is dropped and the character after it is kept,
        /// so a\;b becomes a;b, a\\b becomes a\b, and a lone trailing backslash disappears.
        /// </summary>
        internal static string Unescape(string stringToUnEscape)
        {
            StringBuilder builder = new StringBuilder();
            bool lastCharIsEscapeCharacter = false;
            foreach (char currentChar in stringToUnEscape)
            {
                if (EscapeCharacter == currentChar && !lastCharIsEscapeCharacter)
                {
                    lastCharIsEscapeCharacter = !lastCharIsEscapeCharacter;
                }
                else
                {
                    lastCharIsEscapeCharacter = false;
                    builder.Append(currentChar);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Escapes are kept in the pieces and empty pieces are skipped, so a\;b;;c gives a\;b and
        /// c, and empty input gives an empty array.
        /// </summary>
        internal static string[] SplitUnescaped(string stringToSplit, char splitCharacter)
        {
            List<string> splitStrings = new List<string>();
            StringBuilder builder = new StringBuilder();
            bool lastCharIsEscapeCharacter = false;
            foreach (char currentChar in stringToSplit)
            {
                if (splitCharacter == currentChar && !lastCharIsEscapeCharacter)
                {
                    AddBuilderToList(builder, splitStrings);
                    builder = new StringBuilder();
                }
                else
                {
                    builder.Append(currentChar);
                }

                // The escape flag is updated after the split test, so a separator right after an
                // unescaped backslash stays inside the current piece.
                if (EscapeCharacter == currentChar && !lastCharIsEscapeCharacter)
                {
                    lastCharIsEscapeCharacter = !lastCharIsEscapeCharacter;
                }
                else
                {
                    lastCharIsEscapeCharacter = false;
                }
            }

            AddBuilderToList(builder, splitStrings);

            return splitStrings.ToArray();
        }

        /// <summary>
        /// Collects runs of whitespace and non-whitespace and writes a run only when the next run
        /// starts. It never writes the first run and drops a trailing whitespace run, so "  ab  c
        /// " becomes "ab  c". In "a\ " the escaped space counts as non-whitespace and is kept.
        /// </summary>
        internal static string TrimUnescaped(string stringToTrim)
        {
            StringBuilder trimmedResultBuilder = new StringBuilder();
            StringBuilder whitespaceBuilder = new StringBuilder();
            bool lastCharIsEscapeCharacter = false;
            // Starting as if after whitespace makes a leading non-whitespace character open a new
            // run at once.
            bool lastCharIsWhiteSpace = true;
            bool isFirstNonWhiteSpaceWord = true;
            foreach (char currentChar in stringToTrim)
            {
                bool currentCharIsWhiteSpace;
                if (char.IsWhiteSpace(currentChar) && !lastCharIsEscapeCharacter)
                {
                    currentCharIsWhiteSpace = true;
                }
                else
                {
                    currentCharIsWhiteSpace = false;
                }

                if (currentCharIsWhiteSpace != lastCharIsWhiteSpace)
                {
                    if (!isFirstNonWhiteSpaceWord)
                    {
                        trimmedResultBuilder.Append(whitespaceBuilder.ToString());
                    }
                    isFirstNonWhiteSpaceWord = false;
                    whitespaceBuilder = new StringBuilder();
                }

                whitespaceBuilder.Append(currentChar);

                lastCharIsWhiteSpace = currentCharIsWhiteSpace;
                if (EscapeCharacter == currentChar && !lastCharIsEscapeCharacter)
                {
                    lastCharIsEscapeCharacter = !lastCharIsEscapeCharacter;
                }
                else
                {
                    lastCharIsEscapeCharacter = false;
                }
            }

            if (!lastCharIsWhiteSpace)
            {
                trimmedResultBuilder.Append(whitespaceBuilder.ToString());
            }

            return trimmedResultBuilder.ToString();
        }

        /// <summary>
        /// Empty pieces from leading, trailing or doubled separators are never added.
        /// </summary>
        private static void AddBuilderToList(StringBuilder partBuilder, List<string> parts)
        {
            string part = partBuilder.ToString();
            if (!string.IsNullOrEmpty(part))
            {
                parts.Add(part);
            }
        }

    }

}
