using System;

namespace dramevel.ip.bi.pioneer.common.connectivity
{
    /// <summary>
    /// Holds the SNC settings as plain strings. No value is checked or required, so any of them may
    /// be null.
    /// </summary>
    [Serializable]
    public class CoBoeSsoInfo
    {
        private string _sncSid;
        private string _sncClient;
        private string _sncQuality;
        private string _sncPartnerName;

        /// <summary>
        /// Returns the SNC quality-of-protection level
        /// </summary>
        public string SncQuality
        {
            get { return _sncQuality; }
            set { _sncQuality = value; }
        }

        /// <summary>
        /// Returns the SNC partner name
        /// </summary>
        public string SncPartnerName
        {
            get { return _sncPartnerName; }
            set { _sncPartnerName = value; }
        }

        /// <summary>
        /// Returns the SNC SID
        /// </summary>
        public string SncSid
        {
            get { return _sncSid; }
            set { _sncSid = value; }
        }

        /// <summary>
        /// Returns the SNC client
        /// </summary>
        public string SncClient
        {
            get { return _sncClient; }
            set { _sncClient = value; }
        }

        /// <summary>
        /// Override ToString method for use in debugging.
        /// </summary>
        /// <returns>Returns the string for this object.</returns>
        public override string ToString()
        {
            // Null properties show as empty text here, because string concatenation treats null as
            // empty.
            return "SncPartnerName: " + SncPartnerName + ", SncQuality: " + SncQuality + ", SncSid: " + SncSid + ", SncClient: " + SncClient;
        }
    }
}
