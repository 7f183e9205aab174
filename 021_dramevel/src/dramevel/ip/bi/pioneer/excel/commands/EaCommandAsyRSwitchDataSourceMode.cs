using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Switches a data provider between crosstab and formula-driven mode. Switching to formula mode
    /// deletes every grid of the provider through an inner delete command, which undo and redo
    /// reuse.
    /// </summary>
    [Serializable]
    public class EaCommandAsyRSwitchDataSourceMode : CoCommandBase
    {
        /// <summary>
        /// These fields hold only undo state and are not serialized, so a deserialized copy cannot
        /// undo a switch to formula mode.
        /// </summary>
        [NonSerialized] protected CrUndoQueryViewStateChange _undoQueryViewStateChange;

        [NonSerialized] private EaCommandDelete _deleteCommand;

        [NonSerialized] private ICrDataProvider _dataProvider;
        /// <summary>
        /// DataProvider and DataSourceMode are write-only and must both be set before execution;
        /// without a provider the command fails.
        /// </summary>
        public ICrDataProvider DataProvider
        {
            set { _dataProvider = value; }
        }

        private DataSourceModeAsyR _dataSourceMode;
        public DataSourceModeAsyR DataSourceMode
        {
            set { _dataSourceMode = value; }
        }

        public enum DataSourceModeAsyR
        {
            /// <summary>
            /// Any value other than Formula, including the default 0, is treated as a switch to
            /// crosstab.
            /// </summary>
            Crosstab = 1,
            Formula = 2
        } ;

        /// <summary>
        /// Initializes the command.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.excel.command.asyrSwitchDataSourceMode", -1, CoLanguageOptions.GetLocalizedText("cmd.Asyr.SwitchDsModeTitle", "Switch Data Source Mode"));
        }

        /// <summary> Initializes this command.
        /// </summary>
        /// <param name="iName">Command name.</param>
        /// <param name="iIconId">Command icon id.</param>
        /// <param name="iText">Command text.</param>
        /// <seealso cref="BiCommonNet.commands.CoCommandBase.Init(String, int, String)"/>
        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            Visible = true;
            Enabled = true;
            IsUndoable = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EaCommandAsyRSwitchDataSourceMode"/> class.
        /// </summary>
        /// <param name="iCommandProcessor">The command processor.</param>
        public EaCommandAsyRSwitchDataSourceMode(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        { }

        /// <summary>
        /// Initializes a clone of a given command object.
        /// </summary>
        /// <param name="iCommand">The command to clone.</param>
        public EaCommandAsyRSwitchDataSourceMode(CoCommandBase iCommand) : base(iCommand)
        { }

        /// <summary>
        /// Executes the command request.
        /// </summary>
        /// <returns>
        /// True if successfully executed.
        /// </returns>
        protected override bool ExecuteCommand()
        {
            // Without a provider there is nothing to switch and no undo state is captured.
            if (_dataProvider == null) {
                return false;
            }

            // While in switch from Crosstab to Formula-Optimized Mode all grids are deleted. This is done in inner delete command
            if (_dataSourceMode == DataSourceModeAsyR.Formula)
            {
                // Get all CrModelItemGrids to determine whether data source is currently in use
                List<CrModelItem> gridList = _dataProvider.ItemList.Where(x => x is CrModelItemGrid).ToList();

                // If data source is in use (=query view is not empty), delete it. If no valid delete command could be obtained -> return false
                if (gridList.Count > 0)
                {
                    // Capture state for saving current query view into doc props for undo/redo
                    CrQueryView iQueryView = CrTypes.Instance.TryGetCrQueryView(_dataProvider);
                    // The query view state is captured before the grids are deleted, so undo can
                    // restore the view the deleted grids depended on.
                    if (iQueryView != null)
                    {
                        _undoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(iQueryView.RefKey);
                        _undoQueryViewStateChange.CaptureState();
                    }

                    // Delete all grids assigned to data source (inner commands)
                    _deleteCommand = (EaCommandDelete)CommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.commands.delete");
                    if (_deleteCommand == null)
                    {
                        return false;
                    }

                    _deleteCommand.DeleteList.AddRange(gridList);
                    // Marking it as an inner command keeps it as part of this command rather than
                    // a separate undo entry.
                    _deleteCommand.IsInnerCommand = true;
                    CommandProcessor.DoExecuteCommand(_deleteCommand);
                    // If deletion fails, the mode is left unchanged and the command reports
                    // failure.
                    if (!_deleteCommand.ExecutionResult)
                    {
                        return false;
                    }
                }
                // The flag is set only after all grids are gone. With no grids, no delete or
                // capture happens and only the flag changes.
                _dataProvider.IsFormulaDriven = true;
            }
            else
            {
                _dataProvider.IsFormulaDriven = false;
            }

            // Change undo/redo text as in Excel
            TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.Asyr.SwitchDsMode", "Use Data Source {0} Formula-Optimized", _dataProvider.GetDescription()) + ": " + _dataProvider.IsFormulaDriven;

            // In case of SE like read mode switch the formula applications must be recalculated for structure pane,
            SetUpdateNecessaryForStructurePane();

            return true;
        }

        ///<summary>
        ///Set the ActivityNecessaryFlag for StructurePane, that an update is forced. 
        ///</summary>
        private void SetUpdateNecessaryForStructurePane()
        {
            CnAbstractTaskpaneBase activeTaskPane = EaSession.Instance.TaskpaneManager.GetActiveTaskpane();
            if (activeTaskPane != null && activeTaskPane.Visible)
            {
                activeTaskPane.SetUpdateNecessaryForStructurePane();
            }
        }

        /// <summary>
        /// Executes undo of command.
        /// </summary>
        /// <returns></returns>
        public override bool Undo()
        {
            // Undo walks back in reverse order: grids first, then query view, then the flag. A
            // failed step stops the rest and leaves the flag unchanged.
            bool executionResult = true; 
            if (_dataSourceMode == DataSourceModeAsyR.Formula)
            {
                // Undo delete of grids
                if (_deleteCommand != null) {
                    executionResult = _deleteCommand.Undo();
                }

                // Undo restore of query view
                if (executionResult && _undoQueryViewStateChange != null) {
                    executionResult = _undoQueryViewStateChange.Undo();
                }

                // Set isFormulaDriven flag on false
                if (executionResult) {
                    _dataProvider.IsFormulaDriven = false;
                }
            }
            else
            {
                // Undoing a switch to crosstab simply restores formula mode; there are no grids to
                // restore.
                _dataProvider.IsFormulaDriven = true;
            }

            if (executionResult)
            {
                // In case of SE like read mode switch the formula applications must be recalculated for structure pane,
                SetUpdateNecessaryForStructurePane();
            }
            return executionResult;
        }

        /// <summary>
        /// Executes redo of command.
        /// </summary>
        /// <returns></returns>
        public override bool Redo()
        {
            bool executionResult = true;
            if (_dataSourceMode == DataSourceModeAsyR.Formula)
            {
                // Redo delete of grids but keep query view
                if (_deleteCommand != null) {
                    executionResult = _deleteCommand.Redo();
                }

                // Set isFormulaDriven flag on true
                if (executionResult) {
                    _dataProvider.IsFormulaDriven = true;
                }
            }
            else
            {
                _dataProvider.IsFormulaDriven = false;
            }

            if (executionResult)
            {
                // In case of SE like read mode switch the formula applications must be recalculated for structure pane,
                SetUpdateNecessaryForStructurePane();
            }
            
            return executionResult;
        }

        /// <summary>
        /// Updates the visible state considering the command context.
        /// </summary>
        /// <param name="iCommandContext">Command context object to determine whether command is visible for given context.</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;
            // Enabled only when protection allows it; visibility stays as set at init.
            if (ProtectionCheck.Instance.IsActionAllowed())
            {
                enabled = true;
            }
            Enabled = enabled;
        }
    }
}
