using System;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Holds whethe an restart check of a ICrRuntime is necesary and the state xml of the ICrRuntime,
    /// to check if the old or the new instance is send to the service.
    /// </summary>
    [Serializable]
    public class CrRuntimeObjectState
    {
        #region Class Members and Properties
        /// <summary>
        /// Set when a restart check of the runtime object is still pending.
        /// </summary>
        private bool mSyncRequested;
        /// <summary>
        /// Records that the runtime object could not be created, so that callers can tell a failed
        /// object from one that is still pending.
        /// </summary>
        private bool mInstantiationFailed;
        /// <summary>
        /// Restart state text in compressed form, used to decide whether the old or the new
        /// instance is sent to the service.
        /// </summary>
        private string mCompressedBicsRestartXml;

        public bool SyncRequested
        {
            get { return mSyncRequested; }
            set { mSyncRequested = value; }
        }
        public bool InstantiationFailed
        {
            get { return mInstantiationFailed; }
            set { mInstantiationFailed = value; }
        }
        public string CompressedBicsRestartXml
        {
            get { return mCompressedBicsRestartXml; }
            set { mCompressedBicsRestartXml = value; }
        }
        #endregion

        #region Class Constructor
        public CrRuntimeObjectState()
        {
        }
        #endregion
    }
}
