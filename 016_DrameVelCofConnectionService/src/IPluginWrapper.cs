/*
 * Wraps an instrumentation plugin: reports whether instrumentation and session tracing are on and
 * the trace level, and offers prepare, start and update hooks for a request.
 */
using System;

namespace DrameVel.Cof.ConnectionService
{
    internal interface IPluginWrapper
    {
        bool getInstrumented();
        bool getSessionTrace();
        uint getTraceLevel();
        void setProtocolType(String protocolType);
        String prepareRequest();
        String startRequest(String target, String reqHeader, String repHeader);
        void updateRequest(uint flag, String key, uint responseTime, uint retCode, uint sentBytes, uint recvBytes, String reqHeaders, String rspHeaders);
    }

}
