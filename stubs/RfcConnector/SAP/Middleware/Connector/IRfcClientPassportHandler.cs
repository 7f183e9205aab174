// Stand-in for the RFC client's IRfcClientPassportHandler: called around each RFC call.
using System;

namespace SAP.Middleware.Connector
{
    public interface IRfcClientPassportHandler
    {
        void OnCallStart(ref RfcPassport rfcPassport, Guid connectionId, string systemId, string functionName);

        void OnCallEnd(RfcPassport passport, Guid connectionId, string systemId, string functionName, RfcCallStatistics statistics);
    }
}
