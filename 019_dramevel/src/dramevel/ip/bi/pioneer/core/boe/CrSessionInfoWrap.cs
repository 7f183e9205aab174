namespace dramevel.ip.bi.pioneer.core.boe
{
    using System;
    using BusinessObjects.DSWS.Session;
    using common.Logging;

    /// <summary>
    /// CR Session Info Wrapper class.
    /// </summary>
    public class CrSessionInfoWrap : ICrSessionInfoWrap
    {
        /// <summary>
        /// The session info
        /// </summary>
        private SessionInfo _sessionInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrSessionInfoWrap"/> class.
        /// </summary>
        /// <param name="sessionInfo">The session information.</param>
        public CrSessionInfoWrap(SessionInfo sessionInfo)
        {
            // Routed through the setter so a null session info gets logged as a warning at
            // construction.
            SetSessionInfo(sessionInfo);
        }

        /// <summary>
        /// Sets the session info.
        /// </summary>
        /// <param name="sessionInfo">The session info.</param>
        private void SetSessionInfo(SessionInfo sessionInfo)
        {
            _sessionInfo = sessionInfo;

            if (_sessionInfo == null)
            {
                // Null is kept, not rejected: all getters below then fall back to defaults.
                CoLogger.Write("Set session info to null", CoLogger.Severity.Warning);
            }
            else
            {
                // Formatting with this calls ToString, which leaves the default token out of the
                // debug log.
                CoLogger.Write(string.Format("Set successfully session info: {0}", this), CoLogger.Severity.Verbose);
            }
        }

        /// <summary>
        /// Gets the default token.
        /// </summary>
        public string DefaultToken
        {
            get { return _sessionInfo == null ? null : _sessionInfo.DefaultToken; }
        }

        /// <summary>
        /// Gets the user cuid.
        /// </summary>
        public string UserCuid
        {
            get { return _sessionInfo == null ? null : _sessionInfo.UserCUID; }
        }

        /// <summary>
        /// Gets the session identifier.
        /// </summary>
        public string SessionId
        {
            get { return _sessionInfo == null ? null : _sessionInfo.SessionID; }
        }

        /// <summary>
        /// Gets a value indicating whether [must change password].
        /// </summary>
        public Boolean MustChangePassword
        {
            get { return _sessionInfo != null && _sessionInfo.MustChangePassword; }
        }

        /// <summary>
        /// Gets the time out.
        /// </summary>
        public int TimeOut
        {
            // Zero stands for "no session info", not for a real zero timeout.
            get { return _sessionInfo == null ? 0 : _sessionInfo.TimeOut; }
        }

        /// <summary>
        /// Gets or sets the pv locale.
        /// </summary>
        public string PvLocale
        {
            // Never returns null: both a missing session info and a missing locale become an empty
            // string.
            get { return _sessionInfo == null ? string.Empty : _sessionInfo.PVLocale ?? string.Empty; }
            set
            {
                // Without session info the assignment is silently dropped.
                if (_sessionInfo != null)
                    _sessionInfo.PVLocale = value;
            }
        }

        /// <summary>
        /// Converts to BOE Session Info.
        /// </summary>
        /// <returns>
        /// Converted Object.
        /// </returns>
        public object ToBoe()
        {
            return _sessionInfo;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Reads through the null-safe properties, so this works even when no session info is
            // set. The default token is a logon credential and stays out of this text.
            return string.Format("SessionId: {0}, UserCuid: {1}, Timeout: {2}, PVLocale: {3}, MustChangePassword: {4}",
                                 SessionId, UserCuid, TimeOut, PvLocale, MustChangePassword);
        }
    }
}
