/*
 * Serializable holder for the runtime state of an application: refresh states per model factory
 * info, registered VBA event handlers as string pairs, and an untyped UI config. All three are
 * plain get/set properties with no validation. The constructor allocates nothing, so each
 * dictionary stays null until a caller assigns one.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Holds a state of runtimeobjects of the current application.
    /// This is used to check if changes occurred which influence the runtimeObject.
    /// </summary>
    [Serializable]
    public class CrRuntimeApplicationState
    {
        #region Class Members and Properties
        /// <summary>
        /// Lookups depend on how CoModelFactoryInfo defines equality and hashing.
        /// </summary>
        private Dictionary<CoModelFactoryInfo, CrRuntimeObjectState> mRefreshStateDic;
        private Dictionary<string, string> mRegisteredVBAEventHandler;
        private Object mUiConfig;
        public Dictionary<CoModelFactoryInfo, CrRuntimeObjectState> RefreshStateDic
        {
            get { return mRefreshStateDic; }
            set { mRefreshStateDic = value; }
        }
        public Dictionary<string, string> RegisteredVBAEventHandler
        {
            get { return mRegisteredVBAEventHandler; }
            set { mRegisteredVBAEventHandler = value; }
        }
        public Object UiConfig
        {
            get { return mUiConfig; }
            set { mUiConfig = value; }
        }
        #endregion

        #region Class Constructor
        public CrRuntimeApplicationState()
        {
        }
        #endregion
    }
}
