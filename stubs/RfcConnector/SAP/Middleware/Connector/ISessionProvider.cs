// Stand-in for the RFC client's ISessionProvider: the program's sessions, asked for by the client.
namespace SAP.Middleware.Connector
{
    public interface ISessionProvider
    {
        string GetCurrentSession();

        string CreateSession();

        void PassivateSession(string sessionId);

        void ActivateSession(string sessionId);

        void DestroySession(string sessionId);

        bool IsAlive(string sessionId);

        bool ChangeEventsSupported();

        event RfcSessionManager.SessionChangeHandler SessionChanged;
    }
}
