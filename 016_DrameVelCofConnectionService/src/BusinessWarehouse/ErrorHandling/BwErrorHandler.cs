/*
 * Turns an exception from a failed BW connection attempt into an IBwErrorReaction for the caller
 * to execute. The reaction either rethrows a wrapped exception, asks the user for a new logon
 * language, or asks for a user name. GetErrorReaction picks one from the exception type, the inner
 * ABAP message of a logon failure, the authentication type stored by SetAuthenticationType, and
 * whether an Office host application is present. The static GetConnectionException does the
 * wrapping, and the dialog reactions call it too when the user cancels. SetAuthenticationType
 * should run first; otherwise only a warning is logged and the SSO checks compare against null.
 */
using System;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using SAP.Middleware.Connector;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.ErrorHandling
{
    internal class BwErrorHandler : IBwErrorHandler
    {
        /// <summary>
        /// ABAP message number that IsLanguageError treats as "language not available"; it is
        /// compared with ordinal string equality.
        /// </summary>
        private const string ABAP_MSGNO_171 = "171";
        private readonly IBwSession _session;
        /// <summary>
        /// Stays null until SetAuthenticationType is called; GetErrorReaction still works without
        /// it but logs a warning.
        /// </summary>
        private IAuthenticationType _authType;

        /// <summary>Initializes the error handling.</summary>
        /// <param name="session">The session containing the RFC destination this connection uses.</param>
        /// <exception cref="ArgumentNullException"><paramref name="session"/> is <code>null</code>.</exception>
        public BwErrorHandler(IBwSession session)
        {
            _session = session ?? throw new ArgumentNullException("session");
        }

        public void SetAuthenticationType(IAuthenticationType authType)
        {
            _authType = authType ?? throw new ArgumentNullException("authType");
        }

        /// <summary>
        /// Only a logon exception whose inner exception is an ABAP message error can lead to an
        /// interactive reaction; every other exception ends in a ThrowExceptionReaction.
        /// </summary>
        public IBwErrorReaction GetErrorReaction(Exception exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            if (_authType == null)
            {
                TraceLog.Warn(FrameworkLogCategory.Connection, "Authentication type in the RFC error handler is not set.");
            }

            TraceLog.Warn(FrameworkLogCategory.Connection, $"Try to look up for a reaction strategy for connection error ({exception.GetType().Name}) '{exception.Message}'");

            switch (exception)
            {
                // Matched before the logon case so that a parameter error is never treated as a
                // logon problem.
                case RfcInvalidParameterException invalidParameterException: // Error is thrown when certificate file cannot be opened (file not found,...)
                    return GetThrowExceptionReaction(invalidParameterException, _session.Destination);

                case RfcLogonException logonException:
                    if (logonException.InnerException is RfcAbapMessageException innerException &&
                        innerException.ErrorCode == RfcBaseException.NCO_ERROR_ABAP_MESSAGE)
                    {
                        // Special handling, because the backend reports logon errors differently!
                        // Logon error ME:171 --> Error: Language is not available in the system.
                        if (IsLanguageError(innerException.AbapMessageNumber))
                        {
                            // True when no Office application object is registered or it reports
                            // None, i.e. there is no Office host to show a dialog in.
                            bool isInIntercom = Framework.FrameworkGlobals.CofOfficeApplication == null ||
                                Framework.FrameworkGlobals.CofOfficeApplication.OfficeApplication == OfficeApplicationEnum.None;

                            // With SSO, or without an Office host, the language dialog is skipped
                            // and a LogonLanguageException is thrown instead, because isLangError
                            // is true.
                            if (_authType == AuthenticationType.Sso || isInIntercom)
                            {
                                return GetThrowExceptionReaction(logonException, _session.Destination, true);
                            }

                            return new GetLanguageReaction(logonException, _session);
                        }
                        else if (_authType == AuthenticationType.Sso)
                        {
                            // Any other ABAP logon message under SSO is answered by prompting for
                            // a different user name.
                            return new GetUsernameReaction(logonException);
                        }
                        else
                        {
                            // Authentication type is not SSO, so nothing can be done here --> Throw a logon exception and return.
                            string text = LocalisationGlobals.CofTexts?.GetLocalizedText("msg.LogonAttemptFailed", "Logon attempt failed. Either the logon credentials are wrong or the user is locked, or the user account is not in valid date, or the password is expired or the desired language is not available. Please check user account in backend system.");
                            // The new message is the localized text, a line break, then the
                            // original message. The inner exception is the ABAP message exception,
                            // not the original logon exception. If no localisation service is set,
                            // the text is null and the message starts with the line break.
                            return GetThrowExceptionReaction(new RfcLogonException($"{text}{Environment.NewLine}{logonException.Message}", innerException), _session.Destination);
                        }
                    }

                    // Reached only when the logon exception has no ABAP-message inner exception
                    // with the expected error code; it then falls through to the generic reaction.
                    break;
            }

            return GetThrowExceptionReaction(exception, _session.Destination);
        }

        /// <summary>
        /// A true isLangError wins regardless of exception type. Otherwise, logon and invalid-state
        /// errors become a LogonException carrying the destination, and everything else becomes a
        /// ConnectionException carrying the connection. For example, an RfcCommunicationException
        /// yields a ConnectionException with a null connection when called through
        /// GetThrowExceptionReaction.
        /// </summary>
        internal static Exception GetConnectionException(Exception exception, IDestination rfcDestination, IConnection connection = null, bool isLangError = false)
        {
            if (isLangError)
            {
                return new LogonLanguageException(rfcDestination, exception.Message, exception);
            }

            if (!(exception is RfcLogonException || exception is RfcInvalidStateException))
            {
                return new ConnectionException(connection, exception.Message, exception);
            }

            return new LogonException(rfcDestination, exception.Message, exception);
        }

        private static bool IsLanguageError(string abapMsgNumber) => ABAP_MSGNO_171.Equals(abapMsgNumber);

        /// <summary>
        /// Always passes a null connection, so ConnectionExceptions built here never reference a
        /// connection object.
        /// </summary>
        private static IBwErrorReaction GetThrowExceptionReaction(Exception exception, IDestination rfcDestination, bool isLangError = false) =>
            new ThrowExceptionReaction(GetConnectionException(exception, rfcDestination, null, isLangError));
    }
}
