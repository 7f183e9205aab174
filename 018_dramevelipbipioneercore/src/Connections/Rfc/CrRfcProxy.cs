#region using

using System;
using System.Collections.Generic;
using System.Linq;
using java.globals;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.services;
using SAP.Middleware.Connector;

#endregion

namespace dramevel.ip.bi.pioneer.core.Connections.Rfc
{
    /// <summary>
    /// Static helpers for calling back-end RFC functions. Each Call_ method returns null when the
    /// function cannot be created or invoked, instead of throwing.
    /// </summary>
    public abstract class CrRfcProxy
    {
        /// <summary>
        /// Message numbers passed to MessageHelper.CreateError when an invocation fails, one per
        /// caught exception type.
        /// </summary>
        private const int MessageApiExecutionFailed = 107012;
        private const int MessageAbapRuntimeException = 107013;
        private const int MessageRequestCancelled = 113013;

        #region public members

        #region rfc function call methods

        /// <summary>
        /// Checks if a specific function is available in the specified RFC destination or not.
        /// </summary>
        /// <param name="destinationName">The RFC destination in which the function is expected.</param>
        /// <param name="functionName">The RFC function to be check for.</param>
        /// <returns>True if the function exists.</returns>
        public static bool DoesFunctionExist(string destinationName, string functionName)
        {
            // Only checks that a function proxy can be created from the destination's repository.
            // The function is never invoked.
            return TryGetRfcFunction(destinationName, functionName, out var _);
        }

        /// <summary>
        /// Initializes the Backend Session and returns the backend properties of this new session.
        /// </summary>
        /// <param name="destinationName">The RFC destination that, combined with <paramref name="sessionId"/>, uniquely identifies the UI session for which backend properties were initialized.</param>
        /// <param name="sessionId">The SAP GUI UI session id obtained from SESSION MANAGER.</param>
        /// <param name="frontendParameters">Frontend Parameters contain additional information about the frontend system. The following minimum fields are required:
        ///     FrontendSystemInfo
        ///     DisplayDrilldownParams ('X')
        ///     DisplayEndUser ('' or 'X')
        ///     FrontendType ('1' = SAP GUI HTML, '4' = SAP GUI for Windows)
        ///     FrontendWindowType ('1' = Excel, '2' = New Window, '3' = Self window)
        ///     PharoahEnabled ('X')
        /// </param>
        /// <param name="noBwFunctionalityAvailable">Set to false if the RFC function does not exist in the backend, and to true if obtaining the RFC function failed for another reason.</param>
        /// <returns>The backend properties of this new session or null if something goes wrong</returns>
        public static IDictionary<string, string> Call_RSAO_BICS_SESSION_INITIALIZE(string destinationName, string sessionId, IDictionary<string, string> frontendParameters, ref bool noBwFunctionalityAvailable)
        {
            // Stays null unless the back end returns at least one property row, so an empty result
            // and a failure both give null.
            SortedDictionary<string, string> backendProperties = null;
            IRfcFunction function = null;
            try
            {
                function = GetInternalRfcFunction(destinationName, "RSAO_BICS_SESSION_INITIALIZE");
            }
            catch (RfcInvalidStateException ex)
            {
                // Only a missing function sets the flag to false and returns here. Any other
                // RfcInvalidStateException is swallowed, function stays null, and the method
                // returns null with the flag unchanged.
                if (ex.Message.Contains("FU_NOT_FOUND"))
                {
                    LogException(ex, "RFC function RSAO_BICS_SESSION_INITIALIZE not found, RFC will not be called");
                    noBwFunctionalityAvailable = false;
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogException(ex, "GetInternalRFCFunction fails for RSAO_BICS_SESSION_INITIALIZE");
                noBwFunctionalityAvailable = true;
                return null;
            }

            // Reached with null when the destination has no repository or the earlier exception
            // was swallowed.
            if (function == null)
            {
                return null;
            }

            if (frontendParameters != null && frontendParameters.Count > 0)
            {
                IRfcTable rfcFrontEndProps = function.GetTable("I_T_FRONTEND_PROPERTIES");
                if (rfcFrontEndProps != null)
                {
                    // Append adds a row at the end, so index points at the new row only because
                    // the table starts empty and grows by one row per pair.
                    var index = 0;
                    foreach (var pair in frontendParameters)
                    {
                        rfcFrontEndProps.Append();
                        var tempLine = rfcFrontEndProps[index];
                        tempLine.SetValue("NAME", pair.Key);
                        tempLine.SetValue("VALUE", pair.Value);
                        rfcFrontEndProps[index] = tempLine;
                        index++;
                    }
                    function.SetValue("I_T_FRONTEND_PROPERTIES", rfcFrontEndProps);
                }
            }

            // The destination is resolved again here; if it cannot be found, TryGetDestination
            // throws, and that exception is not caught in this method.
            if (!InvokeRfcFunction(function, TryGetDestination(destinationName), sessionId))
            {
                // Error feedback is done in 'InvokeRfcFunction()'
                return null;
            }

            IRfcTable beProps = function.GetTable("E_T_BACKEND_PROPERTIES");
            if (beProps != null && beProps.Count > 0)
            {
                backendProperties = new SortedDictionary<string, string>();
                foreach (IRfcStructure line in beProps)
                {
                    var name = line.GetString("NAME");
                    // VALUE is read as a char array, presumably to keep its exact content,
                    // including trailing blanks.
                    var value = new string(line.GetCharArray("VALUE"));
                    if (name != null)
                    {
                        // Add throws on a duplicate NAME, so the back end must return unique
                        // property names.
                        backendProperties.Add(name, value);
                    }
                }
            }

            // Forwards the back-end messages to the user. The returned severity is ignored, so
            // error messages do not make this method return null.
            GetMessageType(function.GetTable("E_T_MESSAGES"), sessionId);
            
            return backendProperties;
        }

        /// <summary>
        /// Invokes RFC 'RSWAD_URL_GET' to create a portal url.
        /// </summary>
        /// <param name="destinationName">Destination name to sent the request to</param>
        /// <param name="sessionId">Optional sessionId which is registered in Session Controller to identify the destination</param>
        /// <param name="abapUrl">Requests a 3.x template start url instead of the default one.</param>
        /// <returns>The url as string or null if something goes wrong</returns>
        public static string Call_RSWAD_URL_GET(string destinationName, string sessionId, bool abapUrl)
        {
            string url = null;

            IRfcFunction function;
            if (!TryGetRfcFunction(destinationName, "RSWAD_URL_GET", out function)) return null;

            function.SetValue("I_ACTION", "CREATE_PORTAL_URL");
            function.SetValue("I_TECHNAME", "_AO_TEMPLATE_DUMMY_");

            if (abapUrl)
            {
                function.SetValue("I_OBJTYPE", "TMPL");
                function.SetValue("I_SERVICE_35", "CONSTRUCT_START_URL_3X");
            }
            else
            {
                // Without abapUrl, I_SERVICE_35 is left unset.
                function.SetValue("I_OBJTYPE", "BTMP"); // deault is BTMP
            }

            if (!InvokeRfcFunction(function, TryGetDestination(destinationName), sessionId)) return null;

            // A nonzero E_SUBRC from the back end means no URL, and the method returns null.
            if (function.GetInt("E_SUBRC") == 0)
            {
                url = function.GetString("E_URL");
            }

            return url;
        }

        /// <summary>
        /// Invokes BAPI_MESSAGE_GETDETAIL function to read the text of a backend message
        /// </summary>
        /// <param name="destinationName">RFC destination</param>
        /// <param name="sessionId">UI session id</param>
        /// <param name="msgId">Message class</param>
        /// <param name="msgNo">Message number</param>
        /// <param name="textFormat">Format of the returned text</param>
        /// <param name="linkPattern">Optional link pattern</param>
        /// <param name="msgV1">Optional message variable 1</param>
        /// <param name="msgV2">Optional message variable 2</param>
        /// <param name="msgV3">Optional message variable 3</param>
        /// <param name="msgV4">Optional message variable 4</param>
        /// <returns>The message text or null if something goes wrong</returns>
        public static string Call_BAPI_MESSAGE_GETDETAIL(string destinationName, string sessionId, 
            string msgId, string msgNo, RfcTextFormats textFormat, string linkPattern, 
            string msgV1, string msgV2, string msgV3, string msgV4)
        {
            string returnValue = null;

            // Both message class and number are required. Either one missing returns null without
            // calling the back end.
            if (string.IsNullOrEmpty(msgId) || string.IsNullOrEmpty(msgNo))
            {
                return null;
            }

            IRfcFunction function;
            if (!TryGetRfcFunction(destinationName, 
                    "BAPI_MESSAGE_GETDETAIL", out function)) return null;

            // Set import parameters
            function.SetValue("ID", msgId);
            function.SetValue("NUMBER", msgNo);

            // Any format other than Rtf or Htm is sent as ASC.
            string formatString = textFormat == RfcTextFormats.Rtf ? "RTF" 
                : textFormat == RfcTextFormats.Htm ? "HTM" : "ASC";
            function.SetValue("TEXTFORMAT", formatString);
            TlogoProxyHelper.SetValueIfNotEmpty(function, "LINKPATTERN", linkPattern);
            TlogoProxyHelper.SetValueIfNotEmpty(function, "MESSAGE_V1", msgV1);
            TlogoProxyHelper.SetValueIfNotEmpty(function, "MESSAGE_V2", msgV2);
            TlogoProxyHelper.SetValueIfNotEmpty(function, "MESSAGE_V3", msgV3);
            TlogoProxyHelper.SetValueIfNotEmpty(function, "MESSAGE_V4", msgV4);

            if (!InvokeRfcFunction(function, TryGetDestination(destinationName), sessionId)) return null;

            string msgType = null;
            IRfcStructure retMsg = function.GetStructure("RETURN");
            if (retMsg != null) msgType = retMsg.GetString("TYPE");

            // Only type "E" suppresses the text. Warnings and other types still return it.
            if (!string.IsNullOrEmpty(msgType) && msgType == "E") // Error, return no message
            {
                return null;
            }

            IRfcTable messageRows = function.GetTable("TEXT");
            if (messageRows != null && messageRows.Count > 0)
            {
                bool anyTemplate = false;
                // Uses the declared row width of the TEXT table, or 255 if metadata is missing. A
                // row shorter than this width marks the end of a line.
                int textRowLength = messageRows.GetElementMetadata(0)?.NucLength ?? 255;
                foreach (IRfcStructure rowRfc in messageRows)
                {
                    // MESSAGE TEXT line
                    string lineText = rowRfc.GetString("LINE");
                    if (lineText != null)
                    {
                        if (lineText.Contains(@"{\*\template BAPI.DOT}"))
                        {
                            anyTemplate = true;
                        }

                        // ASC rows are always joined with newlines, with no length or template
                        // handling.
                        if (textFormat == RfcTextFormats.Asc)
                        {
                            returnValue += lineText + "\n";
                        }
                        else
                        {
                            if (lineText.Length < textRowLength)
                            {
                                // Rows shorter than the table line length end a line of the original text.
                                lineText = lineText + "\n";
                            }

                            // Once an RTF template marker has been seen, it stays on for all later
                            // rows of the text.
                            if (!anyTemplate)
                            {
                                returnValue += lineText;
                            }
                            else
                            {
                                string firstChr = string.Empty;
                                if (lineText.Length > 0)
                                {
                                    firstChr = lineText.Substring(0, 1);
                                }

                                // Rows that do not start with a space, backslash or brace get a
                                // leading space. This keeps words apart where RTF content was
                                // split across rows. An empty row counts as such a row.
                                returnValue += firstChr != " " && firstChr != @"\" && firstChr != "{"
                                    ? " " + lineText : lineText;
                            }
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Invokes RFC 'HTTP_GET_URL2' to fetch the url where the HTTP service of the given handler class is running.
        /// </summary>
        /// <returns>Returns the HTTP url or null if something goes wrong.</returns>
        public static string Call_HTTP_GET_URL2(string destinationName, string sessionId, string handlerClass)
        {
            IRfcFunction function;
            if (!TryGetRfcFunction(destinationName, "HTTP_GET_URL2", out function))
            {
                return null;
            }

            function.SetValue("HANDLERCLASS", handlerClass);

            if (!InvokeRfcFunction(function, TryGetDestination(destinationName), sessionId))
            {
                return null;
            }

            IRfcTable urlList = function.GetTable("URLLIST");
            // An empty list gives null. When there are several entries, only the first one is
            // used.
            if (urlList == null || urlList.Count <= 0)
            {
                return null;
            }

            IRfcStructure firstEntry = urlList[0];
            string protocol = firstEntry.GetString("PROTOCOL");
            string host = firstEntry.GetString("HOST");
            string port = firstEntry.GetString("PORT");
            string url = firstEntry.GetString("URL");

            return protocol + "://" + host + ":" + port + url;
        }

        #endregion
        #endregion

        #region protected methods

        /// <summary>
        /// Returns null in two cases: when nothing is requested (null or empty list), and when
        /// everything requested is already cached. MetadataBatchQuery then receives null for that
        /// category.
        /// </summary>
        internal static string[] GetMissingMetadataNames(IEnumerable<string> repoMetadata, IList<string> availableMetadata)
        {
            if (availableMetadata == null || !availableMetadata.Any())
            {
                return null;
            }
            string[] missing = availableMetadata.Except(repoMetadata).ToArray();
            return missing.Length > 0 ? missing : null;
        }

        protected static void Init(string destinationName, List<string> rfcFunctions)
        {
            var dest = RfcDestinationManager.GetDestination(destinationName);

            // A destination without a repository skips metadata caching silently. GetDestination
            // itself may still throw.
            if (dest?.Repository == null) return;

            // Only function metadata is preloaded. Structures, tables and classes are not
            // requested.
            GetObjectsMetadata(dest.Repository, rfcFunctions, null, null, null);
        }

        /// <summary>
        /// Returns the RFC proxy object which represents a specific RFC function without having the function imported from the backend.
        /// </summary>
        /// <param name="destinationName"></param>
        /// <param name="functionName">The RFC function name for which an RFC proxy object must be created.</param>
        /// <returns>The created RFC function proxy object or null in case something goes wrong (e.g. missing destintation or 'function' is null or empty).</returns>
        protected static IRfcFunction GetInternalRfcFunction(string destinationName, string functionName)
        {
            IRfcFunction rfcFunction = null;
            // Whitespace-only names are rejected and logged as a warning instead of being passed
            // to the repository.
            if (String.IsNullOrWhiteSpace(destinationName) || String.IsNullOrWhiteSpace(functionName))
            {
                CoLogger.Write(
                    "Provided invalid destination '" + destinationName + "' or function name '" + functionName +
                    "'. ", CoLogger.Severity.Warning, null);
                return null;
            }

            var dest = TryGetDestination(destinationName);
            var rfcRepository = dest?.Repository;
            if (rfcRepository != null)
            {
                // CreateFunction may throw, for example when the function does not exist. Callers
                // catch this.
                rfcFunction = rfcRepository.CreateFunction(functionName);
            }
            return rfcFunction;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected static RfcDestination TryGetDestination(string destinationName)
        {
            // 'TryGetDestination()' will return null if destination is not registered in RfcDestinationManager which 
            // happens on exception. In such case 'GetDestination()' throws an exception, same like directly calling it. 
            // Caller should manage the exception on call.
            return RfcDestinationManager.TryGetDestination(destinationName)
                ?? RfcDestinationManager.GetDestination(destinationName);
        }

        /// <summary>
        /// Invokes the RFC function for a given destination.
        /// </summary>
        /// <param name="function">The RFC function to be executed including all required import and expecting export parameters.</param>
        /// <param name="destination">The RFC destination where the <paramref name="function"/> shall be executed on.</param>
        /// <param name="sessionId"></param>
        /// <returns>True if the execution was successfull.</returns>
        protected static bool InvokeRfcFunction(IRfcFunction function,
            RfcDestination destination, string sessionId)
        {
            bool success = false;

            if (function == null || destination == null)
            {
                return false;
            }

            // The name is only used in user messages, so missing metadata gives an empty name
            // rather than a failure.
            var functionName = function.Metadata?.Name ?? string.Empty;

            try
            {
                // NOTE: we could use the 'destination' directly here, but it is neccessary to use it
                // (along with 'sessionId') to identify the destination when trying to switch session below.
                using (CrCofGlobals.BwSessionProvider.SwitchSession(sessionId))
                {
                    // When no cancelable action exists, the function is invoked directly on the
                    // calling thread.
                    if (CrSession.Instance.CancelableAction != null) // IDH will be null in unit tests
                    {
                        CrSession.Instance.CancelableAction.Run("Executing server function \"" + functionName + "\"", 
                            (ExecuteFunction)(() => { function.Invoke(destination); }), null);
                    }
                    else
                    {
                        function.Invoke(destination);
                    }
                }
                
                success = true;
            }
            catch (RfcCommunicationException ex)
            {
                var messageConfig = MessageHelper.CreateError(MessageApiExecutionFailed, functionName, ex.Message);
                CrSession.Instance.Messenger.Add(messageConfig, null);
            }
            catch (RfcAbapRuntimeException ex)
            {
                var messageConfig = MessageHelper.CreateError(MessageAbapRuntimeException, ex.Message);
                CrSession.Instance.Messenger.Add(messageConfig, null);
            }
            catch (RfcCommunicationCanceledException)
            {
                var messageConfig = MessageHelper.CreateError(MessageRequestCancelled, functionName);
                CrSession.Instance.Messenger.Add(messageConfig, null);
            }

            return success;
        }

        protected static string GetMessageType(IRfcTable etMsg, string sessionId)
        {
            // "S" is the starting value, so a null or empty message table reports success.
            var returnMessageType = "S";
            if (etMsg == null)
            {
                return returnMessageType;
            }

            // Collect all messages (type, text, msg class, msg number, msg vars)
            foreach (IRfcStructure row in etMsg)
            {
                var messageType = row.GetString("MSGTY");
                var messageText = row.GetString("TEXT");

                // Prepare the sender data - BE system id, msg id, msg #
                CoBackendMessageConfig senderConfig = null;

                // Convert the SAP return type ('S', 'E', ...) to CO message type
                var coTypeOfMessage = TlogoProxyHelper.AbapToCoeMessageType(messageType);

                // Back-end sender details are attached only when a session id is given.
                if (!String.IsNullOrEmpty(sessionId))
                {
                    senderConfig = new CoBackendMessageConfig
                    {
                        SystemAlias = sessionId,
                        MessageClass = row.GetString("MSGID"),
                        MessageNumber = row.GetString("MSGNO")
                    };
                }

                var loggedMessage = new CoMessengerConfig(coTypeOfMessage, messageText, senderConfig)
                {
                    // Prepare the message variables
                    Var1 = row.GetString("MSGV1"),
                    Var2 = row.GetString("MSGV2"),
                    Var3 = row.GetString("MSGV3"),
                    Var4 = row.GetString("MSGV4"),
                };

                // Handle excel calls and the ribbon tester (blackbox tests) where either the session or the 
                // messenger are not available.
                CrSession.Instance?.Messenger?.Add(loggedMessage, null);

                // A message type that is not a key in MessageTypeSeverities throws
                // KeyNotFoundException. The result is the most severe type seen.
                if (TlogoProxyHelper.MessageTypeSeverities[messageType]
                    > TlogoProxyHelper.MessageTypeSeverities[returnMessageType])
                {
                    returnMessageType = messageType;
                }
            }

            return returnMessageType;
        }

        /// <summary>
        /// Retrieves metadata from the back end to be cached in the client until application shutdown.
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="functions">Function names whose metadata should be fetched from the back end.</param>
        /// <param name="structures">Structure names whose metadata should be fetched from the back end.</param>
        /// <param name="tables">Table names whose metadata should be fetched from the back end.</param>
        /// <param name="classes">Classs names whose metadata should be fetched from the back end.</param>
        private static void GetObjectsMetadata(RfcRepository repository,
            IList<string> functions, IList<string> structures, IList<string> tables,
            IList<string> classes)
        {
            // Skips names already in the repository cache, so repeated Init calls only fetch what
            // is still missing.
            var functionsToQuery = GetMissingMetadataNames(
                repository.CachedFunctionMetadata.Select(m => m.Name), functions);
            var structuresToQuery = GetMissingMetadataNames(
                repository.CachedStructureMetadata.Select(m => m.Name), structures);
            var tablesToQuery = GetMissingMetadataNames(
                repository.CachedTableMetadata.Select(m => m.Name), tables);
            var classesToQuery = GetMissingMetadataNames(
                repository.CachedAbapObjectMetadata.Select(m => m.Name), classes);
            var errorList = repository.MetadataBatchQuery(
                functionsToQuery, structuresToQuery, tablesToQuery, classesToQuery);

            // MetadataBatchQuery returns a list of errors, where malformed (but existing) function metadata (e.g.
            // if it contains a reserved ABAP datatype like >>PROCEEDING<<) will appear.
            // Calling FU is still possible (e.g. RSWAD_URL_GET), the log will only show if any other malformed FU exist.
            if (errorList != null && CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write("RFC Lookup error list: " +
                    (errorList.Count < 1 ? "<none>" : String.Join("\r\n", errorList.Select(e => e.Name + ": " + e.Message))),
                    CoLogger.Severity.Verbose, null);
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Logs a RFC exception to the logger service.
        /// </summary>
        /// <param name="exception">RFC exception</param>
        /// <param name="customMsg">customMsg</param>
        private static void LogException(Exception exception, string customMsg)
        {
            // Nothing is written unless debug logging is enabled, even though the entry is written
            // with Error severity.
            if (!CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                return;
            }

            var innerExceptionMsg = exception?.InnerException?.Message == null 
                ? String.Empty 
                : "\r\n  Inner exception message: " + exception.InnerException.Message + "\r\n";
            // Null exceptions are tolerated and produce an empty exception message.
            customMsg += "\r\n  Exception message: " + exception?.Message + "\r\n" + innerExceptionMsg;
            CoLogger.Write(customMsg.Trim(), CoLogger.Severity.Error, null);
        }

        /// <summary>
        /// Try to get a RFC function.
        /// </summary>
        /// <param name="destination">RFC destination name</param>
        /// <param name="function">RFC function name</param>
        /// <param name="rfcFunction">RFC proxy object</param>
        /// <returns>True if the RFC proxy object was created successfully</returns>
        private static bool TryGetRfcFunction(string destination, string function, out IRfcFunction rfcFunction)
        {
            rfcFunction = null;
            try
            {
                rfcFunction = GetInternalRfcFunction(destination, function);
            }
            catch (Exception)
            {
                return false;
            }

            return rfcFunction != null;
        }

        #endregion
    }
}
