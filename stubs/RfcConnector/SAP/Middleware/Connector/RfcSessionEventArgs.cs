// Stand-in for the RFC client's RfcSessionEventArgs: which session changed, and how.
using System;

namespace SAP.Middleware.Connector
{
    public class RfcSessionEventArgs : EventArgs
    {
        public RfcSessionEventArgs(RfcSessionManager.EventType eventType, string sessionId)
        {
            EventType = eventType;
            SessionID = sessionId;
        }

        public RfcSessionManager.EventType EventType { get; }

        public string SessionID { get; }
    }
}
