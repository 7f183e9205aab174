using System.Diagnostics;

namespace dramevel.ip.bi.pioneer.common.Logging
{
    /// <summary>
    /// Internal class for CoLogger used for PIONEER log
    /// </summary>
    internal class CoTextfileTraceListener : TextWriterTraceListener
    {
        public CoTextfileTraceListener(string iFileName)
            : base(iFileName)
        {
        }

        public override void Write(string cMessage)
        {
            // Strips the trace-source prefix so that only the message text reaches the file.
            cMessage = cMessage.Replace("PioneerTraceSrc Information: 0 : ", "");
            base.Write(cMessage);
        }
    }
}
