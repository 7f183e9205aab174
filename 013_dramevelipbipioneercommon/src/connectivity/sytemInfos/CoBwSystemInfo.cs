using System;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    /// <summary>
    /// Abstract base class holding information about a bw system
    /// </summary>
    [Serializable]
    public abstract class CoBwSystemInfo : CoSystemInfo, IBwSystemInfo
    {
        /// <summary>
        /// Backing field shared by derived types, which may read and write it directly.
        /// </summary>
        protected string _sapRouter;

        #region IBw members

        /// <summary>
        /// Indicates if the logon method is secure
        /// e.g. with SNC (Secure Network Connection) for ABAP systems
        /// or https (secure sockets layer) for WS-systems
        /// </summary>
        public abstract bool IsSecure { get; set; }

        /// <summary>
        /// Contains all router IPs separated by spaces for all possible
        /// routers 
        /// e.g "sap01,sap02,sap03"
        /// e.g for networks "sapsys,1001"
        /// e.g for one or more router entries:"/H/hostname1/S/port1/H/hostname2 S/port2 H/hostname3 S/port3"
        /// </summary>
        public string SapRouter
        {
            get { return _sapRouter; }
            set { _sapRouter = value; }
        }

        #endregion

        protected CoBwSystemInfo()
        {
        }
    }
}
