/*
 * Attaches a tracing passport to each outgoing RFC call and reports the call when it ends,
 * alongside an optional profiling entry. Tracing runs only when the plugin wrapper is both
 * instrumented and session-traced. In that case OnCallStart gets a hex passport from startRequest,
 * decodes it to bytes and hands it to the connector. OnCallEnd then serializes the passport back
 * to hex and sends it, with the call statistics, to updateRequest. Apart from tracing, OnCallStart
 * opens a profiling entry in a shared field and OnCallEnd closes it, so the two calls are meant to
 * run in pairs on the same handler.
 */
using System;
using System.Text;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Profiling;
using SAP.Middleware.Connector;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse
{
    /// <summary>
    /// Use this class to provide a Class handler for Passport per SAP Profiling Spec.
    /// Reference: Connector Programming Guide for .NET
    /// </summary>
    /// <remarks>
    /// Part of RFC connection
    /// </remarks>
    public class BwClientPassportHandler : IRfcClientPassportHandler
    {
        /// <summary>
        /// Set by ProfilingOnCallStart and disposed by ProfileOnCallEnd; it stays null when there
        /// is no profiling service or client profiling is off, which makes the end step do nothing.
        /// </summary>
        IProfilingEntry profilingEntry;

        public void OnCallStart(ref RfcPassport rfcPassport, Guid connectionId, string systemId, string functionName)
        {
            //NCo Thread start
            if (PluginWrapper.getInstrumented() && PluginWrapper.getSessionTrace())
            {
                // Takes the fourth '|'-separated field of the startRequest result as the hex
                // passport; a result with fewer than four fields throws IndexOutOfRangeException.
                string sapPassport = PluginWrapper.startRequest(functionName, "", "").Split('|')[3];
                TraceLog.Info(FrameworkLogCategory.Default, "Start SAP-PASSPORT: " + sapPassport);
                byte[] sapPassportBuffer = HexDecimalStringToBytes(sapPassport);
                // Replacing the ref argument is what makes the connector send this passport;
                // without tracing, the incoming passport is left as it was.
                rfcPassport = new RfcPassport(sapPassportBuffer, 0, sapPassportBuffer.Length);
            }

            // Runs whether or not tracing is on, so profiling works without the plugin.
            ProfilingOnCallStart(systemId);
        }

        public void OnCallEnd(RfcPassport passport, Guid connectionId, string systemId, string functionName, RfcCallStatistics statistics)
        {
            // Profiling is closed before the tracing check so that it is not skipped when tracing
            // is off.
            ProfileOnCallEnd(systemId, functionName, statistics);

            //NCo Thread end
            if (!(PluginWrapper.getInstrumented() && PluginWrapper.getSessionTrace())) return;
            byte[] stream = Array.Empty<byte>();
            // Serialize fills the empty array with the passport's bytes, which are then
            // hex-encoded for both the report and the log.
            passport.Serialize(ref stream);
            string sapPassport = BytesToHexDecimalString(stream);
            var diagnosisInfo = new StringBuilder();
            diagnosisInfo.Append("Function Module: ");
            diagnosisInfo.AppendLine(functionName);
            diagnosisInfo.Append("Instance: ");
            diagnosisInfo.AppendLine(systemId);
            diagnosisInfo.Append("Client: ");
            diagnosisInfo.AppendLine(passport.Client);
            diagnosisInfo.Append("User: ");
            diagnosisInfo.AppendLine(passport.User);
            diagnosisInfo.Append("SAP-PASSPORT: ");
            diagnosisInfo.AppendLine(sapPassport);
            diagnosisInfo.Append("X-RequestType");
            diagnosisInfo.Append(": ");
            diagnosisInfo.Append("rfc");
            // The flags select which fields updateRequest takes: the return code is 1 when the
            // call threw and 0 otherwise, the byte counts come from the connector statistics, and
            // the diagnostic text is passed as the request headers.
            PluginWrapper.updateRequest(UpdateFlags.REQ_RETURNCODE | UpdateFlags.REQ_BYTESSENT | UpdateFlags.REQ_BYTESRECV | UpdateFlags.REQ_REQHEADERS,
                sapPassport,
                0,
                (uint)(statistics.ExceptionThrown == null ? 0 : 1),
                (uint)statistics.BytesSent,
                (uint)statistics.BytesReceived,
                diagnosisInfo.ToString(),
                "");
            TraceLog.Info(FrameworkLogCategory.Default, "End SAP-PASSPORT: " + sapPassport);
        }

        private void ProfilingOnCallStart(string systemId)
        {
            var profilingService = FrameworkGlobals.CofOfficeApplication?.ProfilingService;
            if (profilingService is null)
                return;

            if (profilingService.ClientProfilingSetting.Value)
            {
                // Initialize profiling entry
                profilingEntry = profilingService.Start(this, GetProfilingTimeType(systemId), "");
            }
        }

        private void ProfileOnCallEnd(string systemId, string functionName, RfcCallStatistics statistics)
        {
            // No entry means profiling was not started for this call, so nothing is recorded.
            if (profilingEntry is null)
                return;

            // The using block disposes the entry once the message is set; for example, function F
            // on system S with 120 bytes sent and 300 received gives "RFC: F ( S, Bytes sent/rec
            // 120/300 )".
            using (profilingEntry)
            {
                StringBuilder message = new StringBuilder("RFC: ");
                message.Append(functionName);
                message.Append(" ( ");
                message.Append(systemId);
                message.Append(", Bytes sent/rec ");
                message.Append(statistics.BytesSent);
                message.Append("/");
                message.Append(statistics.BytesReceived);
                message.Append(" )");
                // Write message and statistics
                profilingEntry?.SetMessage(message.ToString());
            }
        }

        /// <summary>
        /// Gets the profiling type used for calls to the client system.
        /// </summary>
        /// <param name="systemId"></param>
        /// <returns></returns>
        private static ProfilingTimeType GetProfilingTimeType(string systemId)
        {
            //ClientBackend to track BW time
            return ProfilingTimeType.Rfc;
        }

        /// <summary>
        /// Converts a hexdecimal string to a byte array
        /// </summary>
        /// <param name="hexDecString"></param>
        /// <returns></returns>
        private static byte[] HexDecimalStringToBytes(string hexDecString)
        {
            // Reads two hex digits per byte, so "0A1F" gives the 2 bytes 0x0A and 0x1F; a non-hex
            // pair makes byte.Parse throw a FormatException.
            byte[] bytes = new byte[hexDecString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(hexDecString.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
            }
            return bytes;
        }

        /// <summary>
        /// Converts a byte array to an string representing the values in hexdecimal
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private static string BytesToHexDecimalString(byte[] bytes)
        {
            StringBuilder hex = new StringBuilder(bytes.Length);
            // Each byte becomes two upper-case hex digits, so 0x0A and 0x1F give "0A1F", the
            // reverse of HexDecimalStringToBytes.
            foreach (byte b in bytes)
                hex.Append($"{b:X2}");
            return hex.ToString();
        }


    }

}
