/*
 * Reports the exception held by an execution wrapper, selected by flags: writing it to the log,
 * showing an error popup, or both. The single-argument overload logs only. The popup text is a
 * localized header, then either the wrapper's error object or the full exception text, then a
 * localized hint pointing to the log file.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using System;
using System.Linq;
using System.Text;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC
{
    public static class SacExceptionUtil
    {
        [Flags]
        public enum HandlingMode
        {
            /// <summary>
            /// Flag values can be combined; the combined member equals 0x6 and triggers both
            /// actions.
            /// </summary>
            None = 0x0,
            ExceptionToLogfile = 0x2,
            ErrorObjectToMessagePopup = 0x4,
            ExceptionToLogFileAndErrorObjectToMessagPopup = ExceptionToLogfile | ErrorObjectToMessagePopup
        }

        public static void HandleException(IExecutionWrapper executionWrapper)
        {
            HandleException(executionWrapper, SacExceptionUtil.HandlingMode.ExceptionToLogfile);
        }

        public static void HandleException(IExecutionWrapper executionWrapper, SacExceptionUtil.HandlingMode handlingMode)
        {
            if (handlingMode.HasFlag(SacExceptionUtil.HandlingMode.ExceptionToLogfile))
            {
                CoLogger.Write(executionWrapper.Exception, CoLogger.Severity.Error);
            }

            if (handlingMode.HasFlag(SacExceptionUtil.HandlingMode.ErrorObjectToMessagePopup))
            {
                StringBuilder messageParts = new StringBuilder();
                messageParts.Append(CoLanguageOptions.GetLocalizedText("msg.sac.restapierror", "An error occured during an SAC web service call"));
                messageParts.Append(System.Environment.NewLine);
                // An error object, when present, replaces the exception text in the popup and is
                // followed by a newline.
                if (executionWrapper.HasErrorObject)
                {
                    messageParts.Append(executionWrapper.ErrorObject.ToString());
                    messageParts.Append(System.Environment.NewLine);
                }
                else
                {
                    messageParts.Append(executionWrapper.Exception.ToString());
                }
                messageParts.Append(CoLanguageOptions.GetLocalizedText("msg.sac.hintlogfile", "For more details please see the application log file."));
                CoMessengerConfig messengerConfig = new CoMessengerConfig(CoeMessageType.Error, messageParts.ToString());
                // The message is queued first, and then the message UI is shown.
                CrSession.Instance.Messenger.Add(messengerConfig, null);
                CrSession.Instance.MessageUi.Show();
            }
        }
    }
}
