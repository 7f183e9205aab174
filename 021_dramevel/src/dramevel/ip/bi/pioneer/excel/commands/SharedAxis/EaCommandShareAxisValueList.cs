/*
 * Offers a list of the grids that the current grid can share its row axis with, and adds or
 * removes the chosen one as a dependent. UpdateVisibleState checks the selection and the grid's
 * state, then CreateValueList fills Values with eligible grids. Grids already dependent on the
 * current grid get ToggleState true, and independent grids with matching characteristics get
 * false. ExecuteCommand reads the chosen entry's Tag and runs a cloned remove-dependent or
 * share-dependent command as an inner command. Only a successful inner command is kept, and Undo
 * and Redo forward to it.
 */
using System;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using CrAxis = dramevel.ip.bi.pioneer.core.models.CrQvAxis.AxisEnum;

namespace dramevel.ip.bi.pioneer.excel.commands.SharedAxis
{
    /// <summary>
    /// Command to execute/undo ShareAxis for EA.
    /// </summary>
    [System.Serializable]
    public class EaCommandShareAxisValueList : CoCommandValueListBase
    {
        /// <summary>
        /// The cloned share or remove command run by ExecuteCommand. It is set only when that
        /// command succeeded, so Undo and Redo return false after a failed or skipped execution.
        /// </summary>
        private CoCommandBase _innerCommand;
        /// <summary>
        /// Text shown for undo and redo. It starts as the plain share text; ExecuteCommand appends
        /// the chosen grid's key and switches to the ungroup text when the choice removes a
        /// dependent.
        /// </summary>
        private string _undoText = CoLanguageOptions.GetLocalizedText("cmd.AxisSharing.ShareAxis", "Group Crosstab");

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="commandProcessor">Parent command processor</param>
        public EaCommandShareAxisValueList(CoCommandProcessor commandProcessor) : base(commandProcessor) {}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="command">Command that should be copied</param>
        public EaCommandShareAxisValueList(CoCommandBase command) : base(command) {}

        /// <summary>
        /// Initializes the command.
        /// </summary>
        protected override void Init()
        {
            var textLocalized = CoLanguageOptions.GetLocalizedText("cmd.AxisSharing.ShareAxis", "Group Crosstab");
            Init("dramevel.ip.bi.pioneer.core.commands.SharedAxis.ShareAxis", -1, textLocalized);
        }

        /// <summary>
        /// Initializes command common values.
        /// </summary>
        /// <param name="name">Name of the command.</param>
        /// <param name="iconId">ID of the icon.</param>
        /// <param name="text">Text for GUI.</param>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            this.IsContextDependent = true;
            this.ForceUpdateCommandState = true;
            this.IsChanging = true;
            this.IsUndoable = true;
            Visible = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// Executes the actual command.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            // The grid under the current view. It is used only as MasterKey when sharing, but if
            // it is missing the command ends.
            EaItemGrid eaGrid = EaTypes.Instance.TryGetEaItemGrid(CommandContext.FirstView.ModelObject);
            if (eaGrid == null)
            {
                return false;
            }

            // master holds the grid chosen from the list, whose Tag was set by CreateValueList. A
            // chosen grid that is already a master ends the command.
            EaItemGrid master = Values[Index].Tag as EaItemGrid;
            if (master == null || master.IsMaster)
            {
                return false;
            }

            EaCommandShareDependent shareCmd;

            // A chosen grid that is already dependent was listed with ToggleState true, so picking
            // it again removes it. The remove-dependent command is cloned, pointed at that grid
            // through DependentKey and run as an inner command.
            if (master.IsDependent)
            {
                // If the clone is not an EaCommandRemoveDependent, the cast yields null and the
                // command returns false.
                shareCmd = EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.commands.SharedAxis.UnshareSingelSlave") as EaCommandRemoveDependent;
                if (shareCmd != null)
                {
                    shareCmd.DependentKey = master.Key.StringValue;
                    shareCmd.IsInnerCommand = true;
                    EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(shareCmd);
                }
                _undoText = CoLanguageOptions.GetLocalizedText("cmd.AxisSharing.UnshareAxis", "Ungroup Crosstab") + " '" + master.Key.StringValue + "'";
            }
            else
            {
                // Otherwise the chosen grid becomes a dependent of the current grid: DependentKey
                // names the chosen grid and MasterKey names the current one.
                shareCmd = EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.commands.SharedAxis.ShareSingelSlave") as EaCommandShareDependent;
                if (shareCmd != null)
                {
                    shareCmd.DependentKey = master.Key.StringValue;
                    shareCmd.MasterKey = eaGrid.Key.StringValue;
                    shareCmd.IsInnerCommand = true;
                    _undoText = CoLanguageOptions.GetLocalizedText("cmd.AxisSharing.ShareAxis", "Group Crosstab") + " '" + master.Key.StringValue + "'";
                    EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(shareCmd);
                }
            }

            if (shareCmd != null && shareCmd.ExecutionResult)
            {
                _innerCommand = shareCmd;
            }

            // The result is the inner command's ExecutionResult, or false when no clone was
            // obtained.
            return shareCmd != null && shareCmd.ExecutionResult;
        }

        /// <summary>
        /// Updates the visibility state of the command.
        /// </summary>
        /// <param name="commandContext">Current command context.</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            bool enabled = false;

            if (ProtectionCheck.Instance.IsActionAllowed())
            {
                if (commandContext != null)
                {
                    if (commandContext.FirstView != null)
                    {
                        // The characteristic and the grid cell are both looked up from the same
                        // model object, and either may be null.
                        CrQvCharacteristic qvChar = CrTypes.Instance.TryGetCrQvCharacteristic(commandContext.FirstView.ModelObject);

                        var cell = EaTypes.Instance.TryGetGridCell(commandContext.FirstView.ModelObject);
                        var isRow = false;

                        // A cell counts as on the rows axis when its own axis name is ROWS. A twin
                        // cell with no axis name counts when its characteristic's axis is ROWS.
                        if (cell != null)
                        {
                            if (cell.AxisName != null)
                            {
                                if (Equals(cell.AxisName, Axis.ROWS))
                                {
                                    isRow = true;
                                }
                            }
                            else if (cell.CellType == CrGridCellType.TWIN && qvChar != null &&
                                     Equals(qvChar.CrQvAxis.Axis.getAxisName(), Axis.ROWS))
                            {
                                isRow = true;
                            }
                        }

                        // Because && binds tighter than ||, a selection with no grid cell passes
                        // whatever the characteristic is. A cell passes only if it is not virtual,
                        // has a characteristic and lies on the rows axis.
                        if (cell == null || !cell.IsVirtual && qvChar != null && isRow)
                        {
                            var item = EaTypes.Instance.TryGetEaItemGrid(commandContext.FirstView.ModelObject);

                            // When the grid fails the checks, the list is emptied and listeners
                            // are told the values changed. CreateValueList sends the same
                            // notification itself.
                            if (CheckCreateValueList(item))
                            {
                                CreateValueList(item);
                            }
                            else
                            {
                                Values.Clear();
                                OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
                            }

                            // The command is enabled exactly when at least one grid was listed.
                            if (Values.Count > 0)
                            {
                                enabled = true;
                            }
                        }
                        else
                        {
                            Values.Clear();
                            OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
                        }
                    }
                }
            }
            else
            {
                // The list is also cleared when the action is not allowed, so entries from an
                // earlier selection are not offered.
                Values.Clear();
                OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
            }

            this.Enabled = enabled;
            this.VisibleInContextMenu = Enabled;
            this.Visible = Enabled;
        }

        /// <summary>
        /// Returns true only if GetMasterCharacteristics returns at least one characteristic for
        /// the master's rows axis and each of them is found by name in the dependent query. For
        /// example, if it returns two characteristics and the dependent query has only one of those
        /// names, the grid is not offered.
        /// </summary>
        private bool CheckDependentDimensions(CrQueryView masterQuery, CrQueryView dependentQuery)
        {
            var masterCharacteristics = EaCommandShareDependent.GetMasterCharacteristics(dependentQuery, masterQuery.DataProvider.CrQueryView.GetAxis(CrAxis.ROWS));
            if (masterCharacteristics.Count == 0)
            {
                return false;
            }

            return masterCharacteristics.All(characteristic =>
                dependentQuery.GetCharacteristic(characteristic.GetName()) != null);
        }

        /// <summary>
        /// A grid gets a list only if it has a data provider and a query view, has no chart
        /// attached and does not consist only of new lines. Its model application must also be
        /// found and not paused for refresh, and its result set must not be in the no-data state.
        /// </summary>
        private bool CheckCreateValueList(EaItemGrid grid)
        {
            if (grid?.DataProvider == null)
            {
                return false;
            }

            if (HasChart(grid) || HasOnlyNewLines(grid))
            {
                return false;
            }

            var queryView = grid.DataProvider.CrQueryView;
            if (queryView == null)
            {
                return false;
            }


            var eaModelWbApplication = EaTypes.Instance.TryGetCrModelApplication(grid);
            return
                eaModelWbApplication != null &&
                !eaModelWbApplication.IsRefreshPaused &&
                queryView.GetResultSetState() != CrResultSetState.NO_DATA_AVAILABLE;
        }

        /// <summary>
        /// Restores the old state of the application
        /// </summary>
        /// <returns>True, if the undo is done, false if not.</returns>
        public override bool Undo()
        {
            // Undo and Redo act only through the inner command; this command changes nothing by
            // itself.
            if (_innerCommand == null)
            {
                 return false;
            }

            return _innerCommand.Undo();
        }

        /// <summary>
        /// Performs the redo for this command.
        /// </summary>
        /// <returns>True, if the redo is done, false if not.</returns>
        public override bool Redo()
        {
            if (_innerCommand == null)
            {
                return false;
            }

            return _innerCommand.Redo();
        }

        /// <summary>
        /// Returns the text built in ExecuteCommand, or the initial share text if ExecuteCommand
        /// has not run.
        /// </summary>
        public override string UndoRedoDisplayText
        {
            get
            {
                return _undoText;
            }
        }

        /// <summary>
        /// The parameter is the current grid. A grid that is itself dependent gets an empty list.
        /// So does any grid when there is no active workbook application or changes are not
        /// allowed.
        /// </summary>
        private void CreateValueList(EaItemGrid master)
        {
            Values.Clear();

            if (!master.IsDependent)
            {
                EaModelWbApplication wbApp = EaSession.Instance.ActiveWbApplication;

                if (wbApp != null)
                {
                    if (wbApp.IsChangingAllowed())
                    {
                        foreach (var entry in wbApp.ItemManager.Items)
                        {
                            CrModelItem item = entry.Value;
                            EaItemGrid dependent = item as EaItemGrid;

                            if (dependent != null)
                            {
                                // Candidates exclude the current grid and every master.
                                if (!dependent.Equals(master))
                                {
                                    if (!dependent.IsMaster)
                                    {
                                        // A dependent grid is listed only if its container's
                                        // master is the current grid. The || stops before
                                        // GridContainer is read for non-dependent grids.
                                        if (!dependent.IsDependent || dependent.GridContainer.Master.Equals(master))
                                        {
                                            // Grids with a chart attached or made only of new
                                            // lines are never offered, matching the checks on the
                                            // current grid.
                                            if (!HasChart(dependent) && !HasOnlyNewLines(dependent))
                                            {
                                                // Existing dependents show as toggled on, so picking
                                                // one removes it.
                                                if (dependent.IsDependent)
                                                {
                                                    CoCommandValue value = new CoCommandValue(
                                                                CoLanguageOptions.GetLocalizedText("cmd.AxisSharing.ShareAxisWith", "With") +
                                                                " " + dependent.Description.StringValue, dependent);
                                                    value.ToggleState = true;
                                                    Values.Add(value);
                                                }
                                                else
                                                {
                                                    EaItemGrid eaItemGrid = dependent;
                                                    // An independent grid is offered only when its data
                                                    // provider has finished assignment and it has every
                                                    // characteristic that CheckDependentDimensions
                                                    // requires.
                                                    if (eaItemGrid.DataProvider.AssignedFinished &&
                                                        this.CheckDependentDimensions(master.DataProvider.CrQueryView, eaItemGrid.DataProvider.CrQueryView))
                                                    {
                                                        CoCommandValue value = new CoCommandValue(
                                                                CoLanguageOptions.GetLocalizedText(
                                                                    "cmd.AxisSharing.ShareAxisWith", "With") + " " + dependent.Description.StringValue, dependent);
                                                        value.ToggleState = false;
                                                        Values.Add(value);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Listeners are notified after every rebuild, including when the list stayed empty.
            OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
        }

        /// <summary>
        /// True when any item depending on the grid is a chart; a null grid gives false.
        /// </summary>
        private bool HasChart(EaItemGrid grid)
        {
            return grid != null &&
                (from item in grid.ListOfDependantItems
                    where item is EaItemChart
                    select item).Any();
        }

        /// <summary>
        /// Lines are matrix rows minus fixed rows. With 3 matrix rows, 3 fixed rows and 2 new lines
        /// there are 0 lines, so the result is true; with no new lines it is false whatever the row
        /// counts. The grid and its Grid must not be null, and callers check the grid first.
        /// </summary>
        private bool HasOnlyNewLines(EaItemGrid grid)
        {
            var numberOfNewLines = grid.Grid.NoOfNewLines;
            var numberOfLines = grid.Grid.getMatrixRowsCount() - grid.Grid.getFixedRowsCount();

            if (numberOfNewLines > 0 && numberOfLines == 0)
            {
                return true;
            }

            return false;
        }
    }
}
