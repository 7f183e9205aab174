/*
 * Plain data holder with four settable properties; setters store values unchecked, so unset
 * strings stay null and IsReference stays false.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.boe
{
    public class CrPQueryConnection
    {
        private bool mIsReference;
        private string mServer;
        private string mCUID;

        public string Type { get; set; }

        public bool IsReference
        {
            get { return mIsReference; }
            set { mIsReference = value; }
        }

        public string Server
        {
            get { return mServer; }
            set { mServer = value; }
        }

        public string CUID
        {
            get { return mCUID; }
            set { mCUID = value; }
        }
    }
}
