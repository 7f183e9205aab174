// Stand-in for the RFC client's RfcPassport: the trace passport bytes of one call.
using System;

namespace SAP.Middleware.Connector
{
    public class RfcPassport
    {
        private readonly byte[] _bytes;

        public RfcPassport(byte[] buffer, int offset, int length)
        {
            _bytes = new byte[length];
            Array.Copy(buffer, offset, _bytes, 0, length);
        }

        public string Client { get; set; }

        public string User { get; set; }

        public void Serialize(ref byte[] buffer) => buffer = (byte[])_bytes.Clone();
    }
}
