using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.exceptions
{
#pragma warning disable 1591

    public class CoExceptionHelper : ICoExceptionHelper
    {
        /// <summary>
        /// Exception type names, compared by short name, for which no error code is produced.
        /// </summary>
        private static readonly Lazy<HashSet<string>> _lazyWhiteList = new Lazy<HashSet<string>>(() => new HashSet<string>() { "LogonException" });
        
        #region ICoExceptionHelper Members

        /// <summary>
        /// Always reports true; the exception is either passed to the messenger or logged, and the
        /// rethrow argument is ignored.
        /// </summary>
        public virtual bool TrySuppressException(Exception exception, CoMessengerConfig messengerConfig, CoLogger.Severity severity, bool rethrow)
        {
            if (messengerConfig != null)
            {
                // A messenger config is expected to log on its own, so logging here as well would
                // write the entry twice.
                CoSession.Instance.Messenger.Add(messengerConfig);
            }
            else if (CoLogger.IsLogged(severity))
            {
                // MessengerConfig auto-logs, so we log only if messengerConfig is null.
                CoLogger.Write(exception, severity);
            }

            return true;
        }

        public virtual void ThrowRestartException(Exception exception)
        {
            throw exception;
        }

        /// <summary>
        /// Loops all inner exceptions and created a compact string from them.
        /// </summary>
        public virtual string GetExceptionDetails(Exception exception)
        {
            string returnString = "";

            int level = 0;
            String separator = "\n\n";

          
            if (exception != null)
            {
                // Each deeper level adds one more ">>" to the separator, so the third exception is
                // prefixed by ">>>>".
                do
                {
                    if (level > 0)
                    {
                        separator += ">>";
                        returnString += separator + " ";
                    }
                    returnString += GetExceptionDetailsSingle(exception);
                    exception = GetInnerException(exception);
                    level++;

                } while (exception != null);
            }

           

            //sometime backend return exception where text is a java methodname, - wrong, must be advap.
            returnString = ReplaceJavaReferences(returnString);

            return returnString;
        }

        public virtual Exception GetInnerException(Exception iException)
        {
            return iException?.InnerException;
        }

        public virtual string GetExceptionDetailsSingle(Exception exception)
        {
            if (exception == null)
                return String.Empty;

            StringBuilder sb = new StringBuilder(Environment.NewLine);

            if (exception is CoException)
            {
                CoException bfe = (CoException)exception;
                // This message text is not used; the log text below comes from getMessageLogText.
                delegate_getMessageText getMessage = CoLanguageOptions.GetLogText;
                string msg = getMessage(CoNotificationOptions.getNotificationLinkedTextKey(bfe.NotificationID), bfe.Var1,
                                bfe.Var2, bfe.Var3, bfe.Var4);

                sb.Append("Application Exception (");
                // The code comes from the innermost exception of the chain, so every level can
                // show the same code.
                sb.Append(GetErrorCode(bfe));
                sb.Append(" / ID-");
                sb.Append(bfe.NotificationID);
                sb.AppendLine("):");
                sb.AppendLine(bfe.getMessageLogText());
            }
            else
            {
                sb.Append("General .NET Exception ");
                sb.Append(GetErrorCode(exception));
                sb.AppendLine(":");
                sb.AppendLine(exception.Message);
            }
            // Stack trace is null for an exception that was never thrown, and then only an empty
            // line is added.
            sb.AppendLine(exception.StackTrace);

            string returnString = sb.ToString();

            //sometime backend return exception where text is a java methodname, - wrong, must be advap.
            returnString = ReplaceJavaReferences(returnString);
            return returnString;
        }

        /// <summary>
        /// Gets an error code for an exception. In order to "compress" it is a sha1 hash created and converted as string of lowercase hexadecimal characters. This decreases the amount of readable characters, but reduced the length to an acceptable range for processing multiple exceptions between system components.
        /// This method is a specific implementation of GetErrorCode() and might get exchanged according to the style guideline of the system.
        /// </summary>
        /// <param name="exception">The exception for which an error code should be generated.</param>
        /// <returns>The generated error code.</returns>
        public static string GetErrorCode(Exception exception) 
        {
            // Listed types give null, not an empty string, so callers that append it add nothing.
            if (exception != null && _lazyWhiteList.Value.Contains(exception.GetType().Name))
                return null;

            var e = exception;
            // Walks to the innermost exception so the code names the root cause, not its wrappers.
            while (e?.InnerException != null)
                e = e.InnerException;

            return CoErrorIdGenerator.GetShortErrorCode(e);
        }
        
        /// <summary>
        /// Exceptions might occur while reading data from java. This strings contains java references. To provide analysis the class.method datas have to be replaced with dotnet convention.
        /// </summary>
        /// <param name="input">A string containing java types or context references.</param>
        /// <returns>An according string with the java references substituted for dotnet equivalents.</returns>
        protected string ReplaceJavaReferences(string input)
        {
            // ".java" is removed first; if the order were swapped it would become ".java" and stay
            // in the text.
            return input.Replace(".java", "").Replace("java", "bali");
        }

        #endregion
    }
#pragma warning restore 1591
}
