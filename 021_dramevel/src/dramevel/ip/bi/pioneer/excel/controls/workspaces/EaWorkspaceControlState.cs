/*
 * Stores an identifier fixed at construction and a workspace reference that can be replaced at any
 * time. The id is read-only through Id, while the workspace is exposed through the read-write
 * Workspace property and starts as null when the one-argument constructor is used.
 */
using dramevel.ip.bi.pioneer.controls.workspaces;
using dramevel.ip.bi.pioneer.core.models.workspaces;



namespace dramevel.ip.bi.pioneer.excel.controls.workspaces
{
    /// <summary>
    ///   Holds state information of the ea workspace control.
    /// </summary>
    /// <version> 1.0 </version>
    /// <since> 0.1 </since>
    public class EaWorkspaceControlState : ICnWizardStepState, ICnWorkspaceOwner
    {
        public const string WORKSPACE_CONTROL_STATE = "WorkspaceControlState";

        private string mId = null;
        private ICrWorkspace mWorkspace;

        /// <summary>
        /// Chains to the two-argument constructor with a null workspace, so Workspace returns null
        /// until it is set.
        /// </summary>
        public EaWorkspaceControlState(string iId)
            :this(iId, null)
        {
        }

        /// <summary>
        /// Takes a CrWorkspace here, while the Workspace setter accepts any ICrWorkspace.
        /// </summary>
        public EaWorkspaceControlState(string iId, CrWorkspace iWorkspace)
        {
            mId = iId;
            mWorkspace = iWorkspace;
        }

        #region Implements ICnWizardStepState

        /// <summary>
        /// Nothing in this class assigns mId outside the constructor.
        /// </summary>
        public string Id
        {
            get
            {
                return mId;
            }
        }

        #endregion Implements ICnWizardStepState

        #region Implements ICnWorkspaceOwner

        public ICrWorkspace Workspace
        {
            get
            {
                return mWorkspace;
            }
            // The value is stored without checks, so assigning null clears the workspace.
            set
            {
                mWorkspace = value;
            }
        }

        #endregion Implements ICnWorkspaceOwner
    }
}
