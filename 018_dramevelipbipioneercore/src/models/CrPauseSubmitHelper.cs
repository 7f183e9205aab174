namespace dramevel.ip.bi.pioneer.core.models
{
    #region Using Statements
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.models;
    using System;
    #endregion

    /// <summary>
    /// This class provides ensure methods to assure synchronization with the backend in pause mode.
    /// These methods are necessary since in pause mode not all actions are synchronized immediately with the backend.
    /// This makes actions like undo, save or publish complicated, since the backend does not get informed about this actions and so it would be out of date.
    /// The derived classes are providing the full implementation.
    /// </summary>
    [Serializable]
    public abstract class CrPauseSubmitHelper
    {
        #region Class Members and Properties
        /// <summary>
        /// The application model shared by all derived helpers; it is set once in the constructor.
        /// </summary>
        protected CrModelApplication mModelApp;
        #endregion

        #region Class Constructor
        public CrPauseSubmitHelper(CrModelApplication iModelApp)
        {
            mModelApp = iModelApp;
        }
        #endregion

        #region Class Methods    
        /// <summary>
        /// Called for each provider touched while data input is paused.
        /// </summary>
        public abstract void EnsureSynchronize(ICrDataProvider iDp);
        public abstract void EnsureSychronizeAll();
        public abstract void Rollback();
        /// <summary>
        /// Returns true only if every pending variable submission succeeds.
        /// </summary>
        public abstract bool SubmitVariables();
        #endregion
    }
}
