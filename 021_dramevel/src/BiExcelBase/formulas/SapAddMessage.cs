/*
 * Adds a user-visible message with a given text, severity, details and message id to the session
 * messenger, then asks for a redisplay. Empty text is rejected before any callback bracket is
 * opened. Everything after that runs between CallbackStart and CallbackEnd, and the finally block
 * closes the bracket even on early returns and exceptions. Severity names are matched
 * case-insensitively to message types. An unknown name fails with an invalid-parameter error.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.main;

namespace BiExcelBase.formulas
{
    public class SapAddMessage : SapVbaBase
    {
        public static bool Execute(string commandName, string text, string severity, string details, string messageId)
        {
            var success = false;

            // This check runs before CallbackStart, so returning here needs no matching
            // CallbackEnd.
            if (string.IsNullOrEmpty(text))
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Text");
                return false;
            }

            try
            {
                EaSession.Instance.CallbackStart();

                // The view preparation is skipped when there is no active workbook application or
                // its refresh is paused. The message is added either way.
                if (EaSession.Instance.ActiveWbApplication != null
                    && !EaSession.Instance.ActiveWbApplication.IsRefreshPaused)
                {
                    EaSession.Instance.ViewManagerSession.DoUserActionPreparation(false, false, false, false, false,
                                                                                  true, false);
                }

                CoeMessageType messageType;
                // An empty severity and "INFORMATION" both map to Success. For example, "warning"
                // maps to Warning and "Info" fails as invalid.
                if (!string.IsNullOrEmpty(severity))
                {
                    if (severity.Equals("CRITICAL", StringComparison.InvariantCultureIgnoreCase))
                    {
                        messageType = CoeMessageType.Critical;
                    }
                    else if (severity.Equals("ERROR", StringComparison.InvariantCultureIgnoreCase))
                    {
                        messageType = CoeMessageType.Error;
                    }
                    else if (severity.Equals("WARNING", StringComparison.InvariantCultureIgnoreCase))
                    {
                        messageType = CoeMessageType.Warning;
                    }
                    else if (severity.Equals("INFORMATION", StringComparison.InvariantCultureIgnoreCase))
                    {
                        messageType = CoeMessageType.Success;
                    }
                    else
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Severity",
                                     severity);
                        // This return happens inside the try, so the finally block still calls
                        // CallbackEnd.
                        return false;
                    }
                }
                else
                {
                    messageType = CoeMessageType.Success;
                }

                var message = new CoMessengerConfig(messageType, text, details);

                // The message goes to CrSession's messenger under messageId. The error path below
                // writes to EaSession's messenger instead.
                CrSession.Instance.Messenger.Add(message, messageId);

                success = true;

                EaSession.Instance.RaiseRedisplayNecessary();
            }
            catch (Exception e)
            {
                // Only a CoException tagged with a CrExceptionTag that allows restart goes to
                // unhandled-exception processing. Every other exception becomes an error message.
                // Either way the method returns false.
                if (e is CoException coException && ((coException.Tag is CrExceptionTag tag) && tag.AllowRestart))
                {
                    EaSession.Instance.ProcessUnhandledException(coException);
                }
                else
                {
                    EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, e));
                }
                success = false;
            }
            finally
            {
                EaSession.Instance.CallbackEnd("Execute");
            }
            return success;
        }
    }
}
