/*
 * Turns a logon failure into one localized message on the session messenger. The exception
 * overload marks the exception as published and then hands its LogonError type and message to the
 * enum overload. The enum overload picks the text and the severity from the error type. Because of
 * the published flag, a second call with the same exception shows nothing.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.Connections.Utilities
{
    /// <summary>
    /// Provide logon helpers for functions which require user logon actions.
    /// </summary>
    internal static class LogonErrorHelper
    {

        public static void ShowLogonErrorToUser(this CrLogonException exception)
        {
            if (exception.IsPublished)
            {
                return;
            }
            // The flag is set before the message is posted, so it stays true even when no session
            // or messenger exists and nothing is shown.
            exception.IsPublished = true;
            exception.LogonError.ShowLogonErrorToUser(exception.Message);
        }

        /// <summary>
        /// errorMessage becomes the detail of the error messages but is not passed with the cancel
        /// message. Error types not named in the switch post nothing.
        /// </summary>
        public static void ShowLogonErrorToUser(this LogonErrorType error, string errorMessage = null)
        {
            switch (error)
            {
                case LogonErrorType.CANCELED_BY_USER:
                    string cancelMsg = CoLanguageOptions.GetLocalizedText(
                        "msg.loginCancelled",
                        "Login was canceled by the user ({0})",
                        error);
                    // A user cancel is posted as a Success-type message, not an error, and the {0}
                    // placeholder receives the enum value.
                    CrSession.Instance?.Messenger?.Add(new CoMessengerConfig(CoeMessageType.Success, cancelMsg), null);
                    break;
                case LogonErrorType.AUTHENTICATION_FAILED:
                case LogonErrorType.SESSION_METADATA_MISSING:
                case LogonErrorType.CONFIG_METADATA_MISSING:
                case LogonErrorType.REST_AUTHORIZATION_ISSUE:
                    string generalMsg = CoLanguageOptions.GetLocalizedText(
                        "msg.errorDuringLogon",
                        "Error during logon ({0})",
                        error);
                    CrSession.Instance?.Messenger?.Add(new CoMessengerConfig(CoeMessageType.Error, generalMsg, errorMessage), null);
                    break;
                case LogonErrorType.NO_RESPONSE:
                case LogonErrorType.NOT_REACHED:
                case LogonErrorType.NETWORK_ERROR:
                    // The network cases use a text without a placeholder, so the error type is not
                    // shown, only the detail in errorMessage.
                    string trans = CoLanguageOptions.GetLocalizedText(
                        "msg.HttpConnectionFailed",
                        "Analysis Office currently is not able to establish a connection.");
                    CrSession.Instance?.Messenger?.Add(new CoMessengerConfig(CoeMessageType.Error, trans, errorMessage), null);
                    break;
            }
        }
    }
}
