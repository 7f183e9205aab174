// Stand-in of the business-intelligence platform's web services: the session service, with the
// operations that the program's session client calls.
using System.ServiceModel;
using BusinessObjects.DSWS;
using BusinessObjects.DSWS.Session;

namespace PlatformServer
{
    [ServiceContract(Namespace = "http://session.dsws.businessobjects.com/2007/06/01", Name = "SessionPort")]
    public interface ISessionPort
    {
        [OperationContract(Action = "http://session.dsws.businessobjects.com/2007/06/01/getServerInfo", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "ServerInfo")]
        ServerInfo getServerInfo();

        [OperationContract(Action = "http://session.dsws.businessobjects.com/2007/06/01/getServerInfoDetails", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "ServerInfoDetails")]
        ServerInfoDetails getServerInfoDetails();

        [OperationContract(Action = "http://session.dsws.businessobjects.com/2007/06/01/login", ReplyAction = "*")]
        [ServiceKnownType(typeof(EnterpriseCredential))]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "SessionInfo")]
        SessionInfo login(Credential credential, string version);

        [OperationContract(Action = "http://session.dsws.businessobjects.com/2007/06/01/loginWithToken", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "SessionInfo")]
        SessionInfo loginWithToken(string loginToken, string locale, string timeZone, string ReportedIPAddress, string ReportedHostName, string clientType, string version);

        [OperationContract(Action = "http://session.dsws.businessobjects.com/2007/06/01/getSessionInfo", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "SessionInfo")]
        SessionInfo getSessionInfo(string sessionID);

        [OperationContract(Action = "http://session.dsws.businessobjects.com/2007/06/01/changePassword", ReplyAction = "*")]
        [XmlSerializerFormat]
        void changePassword(string session, string oldPassword, string newPassword);

        [OperationContract(Action = "http://session.dsws.businessobjects.com/2007/06/01/logout", ReplyAction = "*")]
        [XmlSerializerFormat]
        void logout(string session);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SessionService : ISessionPort
    {
        public const string Version = "14.3";
        private readonly PlatformStore _store;

        public SessionService(PlatformStore store)
        {
            _store = store;
        }

        public ServerInfo getServerInfo() => getServerInfoDetails();

        public ServerInfoDetails getServerInfoDetails() => new ServerInfoDetails
        {
            Version = Version,
            AvailableAuthentications = new[] { "secEnterprise" },
            AuthenticationsDescription = new[] { "Enterprise" },
        };

        public SessionInfo login(Credential credential, string version)
        {
            var session = _store.Logon(credential?.Login, credential?.Password);
            if (session == null)
            {
                throw Faults.Create("Logon", "The user name or the password is not valid.");
            }
            return Info(session);
        }

        public SessionInfo loginWithToken(string loginToken, string locale, string timeZone, string ReportedIPAddress, string ReportedHostName, string clientType, string version)
        {
            var session = _store.LogonWithToken(loginToken);
            if (session == null)
            {
                throw Faults.Create("Logon", "The logon token is not valid.");
            }
            return Info(session);
        }

        public SessionInfo getSessionInfo(string sessionID) => Info(Checked(sessionID));

        public void changePassword(string session, string oldPassword, string newPassword)
        {
            if (!_store.ChangePassword(_store.UserOf(Checked(session)), oldPassword, newPassword))
            {
                throw Faults.Create("Password", "The old password is not valid.");
            }
        }

        public void logout(string session) => _store.Logoff(Checked(session));

        /// <summary>The session ID where the session is open; else the fault that it is not.</summary>
        public string Checked(string session)
        {
            if (_store.UserOf(session) == null)
            {
                throw Faults.Create("Session", "The session is not valid.");
            }
            return session;
        }

        /// <summary>
        /// TimeOut is a fixed 20 that nothing here enforces, since the store closes a session only
        /// on logout. The platform ends an idle session when its timeout runs out.
        /// </summary>
        private SessionInfo Info(string session) => new SessionInfo
        {
            SessionID = session,
            DefaultToken = _store.TokenOf(session),
            UserCUID = _store.UserCuid(_store.UserOf(session)),
            TimeOut = 20,
        };
    }
}
