/*
 * Turns java exceptions seen from .NET into text for the message system. GetDetailText builds a
 * multi-line report with root cause, message and stack. GetMessageText returns only the localized
 * message.
 */
using java.lang;
using dramevel.ip.bi.@base.exception;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Reflection;

namespace dramevel.ip.bi.pioneer.core.messagehandling
{
    /// <summary>
    /// This parser class is parsing the java exceptions into a readble exception.
    /// <seealso cref="dramevel.ip.bi.pioneer.common.Logging.CoLogException"/>
    /// <seealso cref="dramevel.ip.bi.pioneer.common.Logging.CoLogger"/>
    /// </summary>
    internal class CrJavaExceptionToTextResolutionProvider : ISpecialExceptionToTextResolutionProvider
    {
        /// <summary>
        /// Builds the report in order: an optional root-cause line read by reflection, a header
        /// line, the message, then one tab-indented line for each non-empty stack frame. If the
        /// message is null or empty, ToString is used instead, and if reading it throws, the type
        /// name is used.
        /// </summary>
        public string GetDetailText(System.Exception iEx)
        {
            // Starts as null; each += relies on C# concatenation treating null as empty, so the
            // first append yields just its own text.
            string detailedText = null;
            // Only java exceptions are handled; for any other exception or null this returns null,
            // so another provider can resolve the text.
            if (iEx != null && iEx is java.lang.Exception)
            {
                java.lang.Exception ex = (java.lang.Exception) iEx;
                // GetBaseException walks to the innermost exception, and only a
                // BIBaseRuntimeException found there is searched for a rootCause field.
                var bbis = ex.GetBaseException() as BIBaseRuntimeException;
                if (bbis != null)
                {
                    // Looks for the field on the runtime type, public or not. If no such field is
                    // found, fieldInfo is null and the root-cause line is left out.
                    var fieldInfo = bbis.GetType().GetField("rootCause",
                        BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                    if (fieldInfo != null)
                    {
                        var ex2 = fieldInfo.GetValue(bbis) as System.Exception;
                        if (ex2 != null)
                        {
                            detailedText += "Root cause: " + ex2.Message + Environment.NewLine;
                        }
                    }
                }

                detailedText += "Bali Exception:" +Environment.NewLine;
                // getMessage may throw; the catch falls back to the .NET type name so the report
                // is still produced.
                try
                {
                    if (ex.getMessage() != null && ex.getMessage() != "")
                    {
                        detailedText += ex.getMessage() + Environment.NewLine;
                    }
                    else
                    {
                        detailedText += ex.ToString() + Environment.NewLine;
                    }
                }
                catch
                {
                    detailedText += ex.GetType().ToString() + Environment.NewLine;
                }

                StackTraceElement[] array = ex.getStackTrace();
                foreach (var stackTraceElement in array)
                {
                    if (stackTraceElement.ToString() != "")
                    {
                        detailedText += "\t" + stackTraceElement.ToString() + Environment.NewLine;
                    }
                }
                // Applies to the whole text, message included. For example,
                // "java.util.List.get(List.java:5)" first loses ".java" to give
                // "java.util.List.get(List:5)", then becomes "bali.util.List.get(List:5)".
                detailedText = detailedText.Replace(".java", "").Replace("java", "bali");
            }
            return detailedText;
        }

        /// <summary>
        /// Returns the localized message only when it is non-empty; a null or empty message, or a
        /// non-java exception, gives null.
        /// </summary>
        public string GetMessageText(System.Exception iEx)
        {
            string messageText = null;
            if (iEx is java.lang.Exception)
            {
                java.lang.Exception ex = (java.lang.Exception) iEx;
                try
                {
                    if (ex.getLocalizedMessage() != null && ex.getLocalizedMessage() != "")
                    {
                        messageText = ex.getLocalizedMessage();
                    }
                }
                catch
                {
                    // If getLocalizedMessage throws, messageText is still null here, so += yields
                    // just the type name.
                    messageText += ex.GetType().ToString();
                }
            }
            return messageText;
        }
    }
}
