using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.common.exceptions
{
    /// <summary>
    /// Helper provides methods for generating the error id.
    /// </summary>
    class CoErrorIdGenerator
    {
        /// <summary>
        /// Formats the first ten hex digits of the hash as "[xxxx-xxxx-xx]"; returns an empty
        /// string when no hash could be made.
        /// </summary>
        public static string GetShortErrorCode(Exception exception)
        {
            string result = GetErrorCode(exception);
            if (string.IsNullOrWhiteSpace(result))
                return string.Empty;

            // Copies characters 0 to 9 of the 40-digit hex hash into a builder with capacity 14,
            // the length after adding two brackets and two dashes.
            var stringBuilder = new StringBuilder(result, 0, 10, 14);
            stringBuilder.Insert(0, "[");
            // Index 5 counts the opening bracket already inserted, so the dash follows the first
            // four digits.
            stringBuilder.Insert(5, "-");
            // Index 10 is after "[", four digits, "-" and four more digits.
            stringBuilder.Insert(10, "-");
            stringBuilder.Append("]");
            return stringBuilder.ToString();
        }

        private static string GetErrorCode(Exception exception)
        {
            string result = string.Empty;
            try
            {
            // A null exception leaves the result empty, which the caller turns into an empty code.
            if (exception != null)
                foreach (var b in CalculateHash(GetStackTrace(exception)))
                    result += b.ToString("x2");
            }
            catch (InvalidOperationException)
            {
                // An empty code is returned and nothing is logged; the exception itself is still
                // reported by the caller.
                return string.Empty;//If there is no error code generation possible. This isn't a blocking issue because of the error still will be reported.
            }
            catch (Exception e)
            {
                // Other failures are logged as a warning, and whatever hex was built so far is
                // returned.
                CoLogger.Write("Could not generate error code. Issue: " + e.Message, CoLogger.Severity.Warning);
            }
            return result;
        }

        /// <summary>
        /// Returns a string containing the stack trace from the exception stack.
        /// </summary>
        /// <param name="ex"> The exception to get the stack trace.</param>
        /// <returns>A string containing all the methods split by linebreaks from the exception stack.</returns>
        private static string GetStackTrace(Exception ex)
        {
            var stackFrames = new StringBuilder();
            foreach (string t in GetStackFrames(ex))
                stackFrames.AppendLine(t);
            return stackFrames.ToString();
        }

        /// <summary>
        /// Enumerates the stack frames of the exception.
        /// </summary>
        private static IList<string> GetStackFrames(Exception exception)
        {
            // File information is not requested, so the text depends only on types, methods and
            // parameters and the code stays the same across builds with or without symbols.
            return GetStackFrames(new StackTrace(exception, fNeedFileInfo: false));
        }

        /// <summary>
        /// Enumerates frame by frame from the exception stack.
        /// </summary>
        /// <param name="stackTrace">The exception stack.</param>
        /// <returns>IList of strings containing all the frames from the stacktrace.</returns>
        private static IList<string> GetStackFrames(StackTrace stackTrace)
        {
            var result = new List<string>();
            {
                for (int i = 0; i < stackTrace.FrameCount; i++)
                {
                    MethodBase frame = stackTrace.GetFrame(i).GetMethod();
                    // Frames keep only the declaring type, method name and parameter types and
                    // names, so the same throw site always gives the same hash.
                    var frameName = frame.DeclaringType.FullName;
                    var methodName = frame.Name;

                    // get types and params
                    var stringBuilder = new StringBuilder("(");
                    ParameterInfo[] parameters = frame.GetParameters();
                    bool firstParam = true;
                    foreach (ParameterInfo param in parameters)
                    {
                        if (firstParam)
                            firstParam = false;
                        else
                            stringBuilder.Append(", ");

                        stringBuilder.Append(param.ParameterType.Name);
                        stringBuilder.Append(" ");
                        stringBuilder.Append(param.Name);
                    }
                    stringBuilder.Append(")");

                    // write method name
                    result.Add(frameName + "." + methodName + stringBuilder);
                }
            }
            return result;
        }

        private static byte[] CalculateHash(string text)
        {
            // Hashes the UTF-16 bytes of the joined frame lines, one line per frame.
            byte[] textBytes = new UnicodeEncoding().GetBytes(text);
            // SHA-1 gives 20 bytes, which is 40 hex digits after formatting.
            var mySHA256 = new SHA1Managed();
            byte[] hashValue = mySHA256.ComputeHash(textBytes);

            return hashValue;
        }
    }
}
