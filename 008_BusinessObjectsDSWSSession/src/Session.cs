/*
 * Client for the session web service, built on a generated WCF stub. CreateWCFStub sets up
 * Kerberos on the HTTP binding, creates the stub and attaches the client certificate and the
 * cookie and trace behaviours. Every service method follows one pattern: trace on entry, check the
 * connection state for calls that need a session, call the stub, then trace on leaving. A fault
 * carrying DSWSException detail is rethrown from its nodes, and any other exception is wrapped,
 * both through PropagateAsDSWSException. The logon calls pass their result through LoggedOn, which
 * stores the session ID and the cookies in the shared ConnectionState; Logout clears the ID.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;

using BusinessObjects.DSWS;

namespace BusinessObjects.DSWS.Session
{
    /// <summary>
    /// Client of the session web service: logs on, and keeps the session ID and the cookies of
    /// the logon in the connection state that the other consumers are created with.
    /// </summary>
    [Serializable]
    public class Session : Consumer
    {
        // the session WCF stub
        private SessionPortClient m_stub;

        /// <summary>
        /// Starts with a fresh ConnectionState that no other consumer shares.
        /// </summary>
        public Session(Connection connection)
            : this(connection, new ConnectionState())
        {
        }

        /// <summary>
        /// Passing an existing state lets several consumers share one session ID and cookie
        /// container.
        /// </summary>
        public Session(Connection connection, ConnectionState connectionState)
            : base(connection, connectionState, "http://session.dsws.businessobjects.com/2007/06/01/constructor")
        {
        }

        /// <summary>
        /// Deserialization constructor; it does no work of its own beyond passing on to the base.
        /// </summary>
        public Session(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void CreateWCFStub()
        {
            // Kerberos single sign-on authenticates the HTTP requests with the Windows identity.
            if (IsKerberosAuthenticationEnabled)
            {
                // With Mode None the Windows credential type would not be sent;
                // TransportCredentialOnly sends it over plain HTTP, while an already secured mode
                // is left as is.
                if (m_httpBinding.Security.Mode == BasicHttpSecurityMode.None)
                    m_httpBinding.Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;
                m_httpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
            }

            // The binding has to be fully configured before the client is created from it.
            m_stub = new SessionPortClient(m_httpBinding, this.m_endpointAddress);

            // client cert authentication
            if (base.Connection.X509Certificate != null)
            {
                // The connection's certificate is wrapped as X509Certificate2, the type
                // ClientCredentials takes.
                m_stub.ClientCredentials.ClientCertificate.Certificate =
                    new X509Certificate2(base.Connection.X509Certificate);
            }

            // add cookie/trace behavior
            base.addCookieBehaviour(m_stub.Endpoint);
            base.addTraceBehaviour(m_stub.Endpoint);
        }

        /// <summary>
        /// No CheckConnectionState here, so server information can be read before any logon.
        /// </summary>
        public ServerInfo GetServerInfo()
        {
            string actionURI = "http://session.dsws.businessobjects.com/2007/06/01/GetServerInfo";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                ServerInfo serverInfo = m_stub.getServerInfo();
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return serverInfo;
            }
            catch (FaultException<DSWSException> e)
            {
                // This catch must stand before the general one (C# rejects the reverse order); the
                // server's fault nodes become the DSWS exception, and the general catch wraps any
                // other failure with the same locale, action and session ID.
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Same as GetServerInfo, returning the subclass that adds the authentication descriptions.
        /// </summary>
        public ServerInfoDetails GetServerInfoDetails()
        {
            string actionURI = "http://session.dsws.businessobjects.com/2007/06/01/GetServerInfoDetails";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                ServerInfoDetails serverInfoDetails = m_stub.getServerInfoDetails();
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return serverInfoDetails;
            }
            catch (FaultException<DSWSException> e)
            {
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// No session check, because this call creates the session; the entry trace shows the
        /// previous session ID, null before the first logon.
        /// </summary>
        public SessionInfo Login(Credential credential)
        {
            string actionURI = "http://session.dsws.businessobjects.com/2007/06/01/Login";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                // LoggedOn runs only when the stub returned, so a failed logon stores neither an
                // ID nor cookies.
                SessionInfo sessionInfo = LoggedOn(m_stub.login(credential, Version));
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return sessionInfo;
            }
            catch (FaultException<DSWSException> e)
            {
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        public SessionInfo LoginWithToken(string loginToken, LoginOption loginOption)
        {
            string actionURI = "http://session.dsws.businessobjects.com/2007/06/01/LoginWithToken";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                // A null option is replaced by an empty one, so locale, time zone and client type
                // are sent as null.
                if (loginOption == null)
                    loginOption = new LoginOption();
                SessionInfo sessionInfo = LoggedOn(m_stub.loginWithToken(loginToken, loginOption.Locale, loginOption.TimeZone,
                    null, null, loginOption.clientType, Version));
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return sessionInfo;
            }
            catch (FaultException<DSWSException> e)
            {
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Logs on with the client certificate of the connection; clientType names the
        /// authentication module on the server.
        /// </summary>
        public SessionInfo TrustedLoginWithX509(string clientType)
        {
            string actionURI = "http://session.dsws.businessobjects.com/2007/06/01/TrustedLoginWithX509";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                // Here the version comes first and the client type second, the reverse of the
                // other logon argument lists.
                SessionInfo sessionInfo = LoggedOn(m_stub.trustedLoginWithX509(Version, clientType));
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return sessionInfo;
            }
            catch (FaultException<DSWSException> e)
            {
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        public SessionInfo GetSessionInfo()
        {
            string actionURI = "http://session.dsws.businessobjects.com/2007/06/01/GetSessionInfo";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                // Runs inside the try, so a failed check is wrapped by the general catch like a
                // service failure.
                CheckConnectionState();
                // Every call after logon passes the stored SessionID explicitly.
                SessionInfo sessionInfo = m_stub.getSessionInfo(SessionID);
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return sessionInfo;
            }
            catch (FaultException<DSWSException> e)
            {
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Needs a logged-on session; both passwords go to the server as given.
        /// </summary>
        public void ChangePassword(string oldPassword, string newPassword)
        {
            string actionURI = "http://session.dsws.businessobjects.com/2007/06/01/ChangePassword";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();
                m_stub.changePassword(SessionID, oldPassword, newPassword);
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
            }
            catch (FaultException<DSWSException> e)
            {
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Needs a logged-on session; only the session ID is sent.
        /// </summary>
        public void ResetSessionTimeOut()
        {
            string actionURI = "http://session.dsws.businessobjects.com/2007/06/01/ResetSessionTimeOut";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();
                m_stub.resetSessionTimeOut(SessionID);
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
            }
            catch (FaultException<DSWSException> e)
            {
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// The validity in minutes and the number of logons are passed through unchecked.
        /// </summary>
        public string createLogonToken(int validMinutes, int validNumOfLogons)
        {
            string actionURI = "http://session.dsws.businessobjects.com/2007/06/01/CreateLogonToken";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();
                string logonToken = m_stub.createLogonToken(SessionID, validMinutes, validNumOfLogons);
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return logonToken;
            }
            catch (FaultException<DSWSException> e)
            {
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Same session-bound pattern, returning the server's ticket string for the target system.
        /// </summary>
        public string getSAPAssertionTicket(string targetSystem)
        {
            string actionURI = "http://session.dsws.businessobjects.com/2007/06/01/getSAPAssertionTicket";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();
                string result = m_stub.getSAPAssertionTicket(SessionID, targetSystem);
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return result;
            }
            catch (FaultException<DSWSException> e)
            {
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Same pattern, with host and port passed through to the server.
        /// </summary>
        public string getSAMLSSOAssertionTicket(string spHost, int spPort)
        {
            string actionURI = "http://session.dsws.businessobjects.com/2007/06/01/getSAMLSSOAssertionTicket";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();
                string result = m_stub.getSAMLSSOAssertionTicket(SessionID, spHost, spPort);
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return result;
            }
            catch (FaultException<DSWSException> e)
            {
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Same pattern; the key is passed as given and the server's string is returned.
        /// </summary>
        public string getSecondaryCredential(string key)
        {
            string actionURI = "http://session.dsws.businessobjects.com/2007/06/01/getSecondaryCredential";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();
                string result = m_stub.getSecondaryCredential(SessionID, key);
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return result;
            }
            catch (FaultException<DSWSException> e)
            {
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        public void Logout()
        {
            string actionURI = "http://session.dsws.businessobjects.com/2007/06/01/Logout";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();
                m_stub.logout(SessionID);
                // Cleared only after the server call succeeds; if logout fails the old ID stays,
                // and the leave trace always logs null.
                SessionID = null;
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
            }
            catch (FaultException<DSWSException> e)
            {
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// The version of this consumer, sent with each logon.
        /// </summary>
        private static string Version
        {
            // Read on every call from the executing assembly and sent in four-part form with each
            // logon.
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// Keeps the session ID of a logon, and the cookies the server set with it, in the
        /// connection state, so the consumers created from this one (GetConsumer) use the session.
        /// </summary>
        private SessionInfo LoggedOn(SessionInfo sessionInfo)
        {
            // A null result leaves any earlier session ID in place.
            if (sessionInfo != null)
                SessionID = sessionInfo.SessionID;

            // Cookies are copied even when sessionInfo is null.
            HttpHeaderBehaviour cookieBehaviour = m_stub.Endpoint.Behaviors.Find<HttpHeaderBehaviour>();
            // CookieContainer.Add replaces a cookie with the same name, domain and path, so a new
            // logon overwrites the cookies of an earlier one.
            if (cookieBehaviour != null && cookieBehaviour.cookies != null)
                base.ConnectionState.CookieContainer.Add(cookieBehaviour.cookies);

            return sessionInfo;
        }
    }
}
