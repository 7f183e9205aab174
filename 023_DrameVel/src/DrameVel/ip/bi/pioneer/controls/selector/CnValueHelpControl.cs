/*
 * Shows a selector list as a value-help control and keeps its view state for each characteristic
 * between uses. RememberUiState gathers the expanded node paths, hierarchy level, search arguments
 * and member access mode name into CrSelectorViewSettings and saves them against the underlying
 * characteristic. RestoreUiState loads those settings and applies them. Base-class template
 * methods drive the order: SetupUI restores the state after base setup, and the closing paths save
 * it.
 */
namespace dramevel.ip.bi.pioneer.controls.selector
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.pioneer.controls.commands;
    using dramevel.ip.bi.pioneer.controls.CommonControls;
    using dramevel.ip.bi.pioneer.controls.main;
    using dramevel.ip.bi.pioneer.core.selector;
    using dramevel.ip.bi.pioneer.core.selector.uiState;
    using dramevel.ip.bi.pioneer.common.commands;

    using dramevel.ip.bi.pioneer.controls.selector.commands;
    using dramevel.ip.bi.pioneer.core.models;

    /// <summary>
    /// Summary description for ValueHelpControl.
    /// </summary>
    public class CnValueHelpControl : CnAbstractValueHelpControl
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CnValueHelpControl()
            : base()
        {
            // make sure the panels are always visible
            mSelectorListControl.DisplayPanelVisible = true;
            // Both panels are set to visible before InitializeCommandInfrastructure runs.
            mSelectorListControl.SearchPanelVisible = true;

            InitializeCommandInfrastructure();
        }

        #endregion

        #region UI State

        public void RememberUiState()
        {
            CrSelectorViewSettings lViewSettings = new CrSelectorViewSettings();

            // Only the FlatList display mode stores the list control's expanded nodes; every other
            // mode stores an empty path list.
            if (mCharacteristic.MemberDisplayMode != CrSelectorMemberDisplayMode.FlatList)
            {
                lViewSettings.ExpandedNodesPaths = new List<string>();
            }
            else
            {
                lViewSettings.ExpandedNodesPaths = mSelectorListControl.ExpandedNodes;
            }

            lViewSettings.HierarchyLevel = mCharacteristic.HierarchyLevel;
            lViewSettings.SearchArguments = mCharacteristic.SearchArguments;

            // The direct cast throws if the characteristic's inner object does not implement
            // ICrInfoObjectMemberAccessor.
            IMemberAccessMode mam = ((ICrInfoObjectMemberAccessor)mCharacteristic.Characteristic).GetMemberAccessMode();

            // The member access mode name is stored only when a mode is returned; otherwise it
            // stays unset.
            if (mam != null)
            {
                lViewSettings.MemberAccessModeName = mam.getName();
            }

            CrSelectorViewSettingsPersistency.SaveViewSettings(lViewSettings, mCharacteristic.Characteristic);
        }

        public void RestoreUiState()
        {
            CrSelectorViewSettings lViewSettings = CrSelectorViewSettingsPersistency.LoadViewSettings(mCharacteristic.Characteristic);
            
            // If nothing was saved for this characteristic, the control keeps its current state.
            if (lViewSettings != null)
            {
                ApplyViewSettings(lViewSettings);
            }
        }

        private void ApplyViewSettings(CrSelectorViewSettings lViewSettings)
        {
            mSelectorListControl.ExpandedNodes = lViewSettings.ExpandedNodesPaths;

            mCharacteristic.HierarchyLevel = lViewSettings.HierarchyLevel;

            mCharacteristic.SearchArguments = lViewSettings.SearchArguments;
        }

        #endregion

        #region Template Methods

        protected override void SetupModel()
        {
            base.SetupModel();

            // Without a characteristic the flag is not set, and base setup still runs first.
            if (mCharacteristic != null)
            {
                mCharacteristic.UseMemberAccessPresentations = true;
            }
        }

        protected override void SetupUI()
        {
            base.SetupUI();

            // Restoring after base setup means the saved settings override what base setup
            // applied.
            RestoreUiState();
        }

        protected override void WhenClosingWithCancel()
        {
            base.WhenClosingWithCancel();

            RememberUiState();
        }

        protected override void WhenClosingWithOK()
        {
            base.WhenClosingWithOK();

            RememberUiState();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The state is saved before base closing logic runs.
            RememberUiState();

            base.OnClosing(e);
        }

        #endregion
    }
}
