/*
 * Pairs a connection info with a Cuid string. Both are set once in the constructor and exposed
 * through properties whose private setters write the m-prefixed backing fields.
 */
using dramevel.ip.bi.pioneer.common.connectivity;

namespace dramevel.ip.bi.pioneer.core.launcher
{
    public class CrRedefinedConnectionInfo
    {
        private CoConnectionInfo mConnectionInfo;
        private string mCUID;

        public CoConnectionInfo ConnectionInfo
        {
            get { return mConnectionInfo; }
            private set { mConnectionInfo = value; }
        }

        public string Cuid
        {
            get { return mCUID; }
            private set { mCUID = value; }
        }

        public CrRedefinedConnectionInfo(CoConnectionInfo iConnectionInfo, string iCuidValue)
        {
            ConnectionInfo = iConnectionInfo;
            Cuid = iCuidValue;
        }
    }
}
