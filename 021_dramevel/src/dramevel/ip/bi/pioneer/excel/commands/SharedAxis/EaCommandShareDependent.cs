/*
 * Groups a dependent crosstab grid under a master grid so the two share one row axis, as an
 * undoable command. ExecuteCommand finds both grids by key in the active workbook's item manager
 * and snapshots the dependent's range and query-view state. ExecuteCommandInternal then rewrites
 * the dependent's row axis to match the master and inserts the dependent into the master's grid
 * container, creating one if needed. After that it runs a chain of inner commands on the main
 * command processor to align dimensions and display settings. Each inner command is kept in a
 * field with a matching changed flag, so Undo can remove the dependent and reverse those commands
 * in a fixed order; Redo replays ExecuteCommandInternal with the stored keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.DimensionSynchronization;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using BiExcelBase.commands;

namespace dramevel.ip.bi.pioneer.excel.commands.SharedAxis
{

    /// <summary>
    /// Command for sharing an axis between data providers/ grids.
    /// </summary>
    [Serializable]
    public class EaCommandShareDependent : CoCommandBase
    {
        /// <summary>
        /// Key of the EaItemGridContainer.
        /// </summary>
        protected string _containerKey = null;

        /// <summary>
        /// Key of the dependent CrModelItem.
        /// </summary>
        protected string _dependentKey;

        /// <summary>
        /// Key of the master item.
        /// </summary>
        public string _masterKey;

        #region Fields for undo

        /// <summary>
        /// Used for undo, if the query view of a dependent grid has been transformed. (This is only possible with active datasource tiles.)
        /// </summary>
        [NonSerialized]
        protected CrUndoQueryViewStateChange _dependentQueryViewStateChange;
        
        /// <summary>
        /// Initial range of dependent query view/ grid.
        /// </summary>
        [NonSerialized]
        protected EaRange _initialRange;

        /// <summary>
        /// Text for the Undo/Redo menu entries.
        /// </summary>
        protected string _undoText = CoLanguageOptions.GetLocalizedText("cmd.AxisSharing.ShareAxis", "Group Crosstab");

        /// <summary>
        /// Index at which (internally) the dependent was removed from the EaItemGridContainer before. Required for undo.
        /// </summary>
        protected int _dependentIndex = -1;

        /// <summary>
        /// Command for syncing dimensions of master and dependent data providers.
        /// </summary>
        private CnCommandSynchronizeDimensionsOfDataProviders _syncDimensionsCommand;

        /// <summary>
        /// Command for forwarding the compact display setting of master to dependent.
        /// </summary>
        private CrCommandToggleCompactHierarchyRows _syncCompactHierarchyCommand;

        /// <summary>
        /// Command for applying (or clearing) the default formats, depending on whether the master grid applies default formats.
        /// </summary>
        private EaCommandApplyDefaultFormats _applyDefaultFormatsCommand;

        /// <summary>
        /// Command for applying (or clearing) the value format, depending on whether the master grid applies default formats.
        /// </summary>
        private EaCommandDisplaySymbolsForParents _displaySymbolsForParentsCommand;

        /// <summary>
        /// Inner command that aligns the optimum cell width and height setting with the master. It
        /// runs only when the two grids' AutoFit values differ and is kept so Undo can reverse it.
        /// </summary>
        private EaCommandApplyOptimumCellWidthHeight _applyOptimumCellWidthHeightCommand;

        /// <summary>
        /// Inner command for repeated member texts. It runs only when DisplayRepeatedTexts differs
        /// between master and dependent.
        /// </summary>
        private EaCommandRepeatMembers _repeatMembersCommand;

        /// <summary>
        /// Inner command for repeated titles. It runs only when DisplayRepeatedTitles differs
        /// between master and dependent.
        /// </summary>
        private EaCommandRepeatTitles _repeatTitlesCommand;

        /// <summary>
        /// Inner command for result visibility. Unlike the commands above, it runs on every
        /// successful share, without comparing the grids first.
        /// </summary>
        private CrCommandSynchronizeResultVisiblity _synchronizeResultVisibilityCommand;

        #endregion Fields for undo

        /// <summary>
        /// Set once the default-formats inner command has run. Undo reverses that command only
        /// while this is true and clears the flag after a successful undo, so a repeated Undo does
        /// not reverse it twice.
        /// </summary>
        private bool _defaultFormatsChanged = false;

        /// <summary>
        /// Same role as _defaultFormatsChanged, for the display-symbols-for-parents command.
        /// </summary>
        private bool _displaySymbolsForParentsChanged = false;

        /// <summary>
        /// Same role as _defaultFormatsChanged, for the optimum cell width and height command.
        /// </summary>
        private bool _applyOptimumCellWidthHeightChanged = false;
        
        /// <summary>
        /// Same role as _defaultFormatsChanged, for the repeat-members command.
        /// </summary>
        private bool _repeatMembersChanged = false;

        /// <summary>
        /// Same role as _defaultFormatsChanged, for the repeat-titles command.
        /// </summary>
        private bool _repeatTitlesChanged = false;

        /// <summary>
        /// Same role as _defaultFormatsChanged, for the result-visibility command; it is set after
        /// every execution of that command.
        /// </summary>
        private bool _resultVisibilityChanged = false;

        #region mutator methods

        /// <summary>
        /// Key of dependent
        /// </summary>
        public string DependentKey{ set { _dependentKey = value; } }
        
        /// <summary>
        /// Key of master
        /// </summary>
        public string MasterKey{ set { _masterKey = value; } }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandProcessor"></param>
        public EaCommandShareDependent(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        /// <summary>
        /// constructor for executing commands directly
        /// </summary>
        /// <param name="command"></param>
        public EaCommandShareDependent(CoCommandBase command) : base(command)
        {
        }

        /// <summary>
        /// Init Method
        /// </summary>
        protected override void Init()
        {
            // The same localization key and fallback caption are used again for the undo text, so
            // the menu caption and the undo entry start with the same words.
            string text = CoLanguageOptions.GetLocalizedText("cmd.AxisSharing.ShareAxis", "Group Crosstab");
            Init("dramevel.ip.bi.pioneer.core.commands.SharedAxis.ShareSingelSlave", -1, text);
        }
        
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            // These flags declare the command state-changing and undoable. IsSyncComments and
            // IsTransferringPlanValues are also set to true on each inner command this class runs.
            IsContextDependent = true;
            ForceUpdateCommandState = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true; // setting the command invisible causes errors in commands executed via undo/redo
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true on success; false otherwise</returns>
        protected override bool ExecuteCommand()
        {
            // Both keys must resolve to EaItemGrid instances. A dependent that is already inside a
            // grid container, or a master that is itself a dependent, makes the method return
            // false before any state is captured, so this command never groups a grid twice or
            // nests groups.
            if (string.IsNullOrEmpty(_dependentKey)) return false;
            EaItemGrid dependent = EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(_dependentKey) as EaItemGrid;
            if (dependent == null || dependent.IsPartOfGridContainer) return false;

            if (string.IsNullOrEmpty(_masterKey)) return false;
            EaItemGrid master = EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(_masterKey) as EaItemGrid;
            if (master == null || master.IsDependent) return false;

            // The snapshot has to be taken before ExecuteCommandInternal changes the dependent's
            // row axis; otherwise Undo would restore the already changed state.
            bool success = PrepareUndo(dependent);
            if(success)
                success = ExecuteCommandInternal(master, dependent);

            return success;
        }

        /// <summary>
        /// Internal execution of command.
        /// </summary>
        /// <returns>true on success; false otherwise</returns>
        private bool ExecuteCommandInternal(EaItemGrid master, EaItemGrid dependent)
        {
            // Called before dependent.RowsCharacteristics is read on the next line, where
            // SyncGridRows compares that list with the master's row axis.
            dependent.SetCharacteristics(CrQvAxis.AxisEnum.ROWS); 

            // If the row axes cannot be aligned, the grid is never added to a container and no
            // inner command runs; only the undo text is still updated.
            bool success = SyncGridRows(master.DataProvider.CrQueryView, dependent.DataProvider.CrQueryView, dependent.RowsCharacteristics);

            if (success)
            {
                List<EaItemGrid> dependents = new List<EaItemGrid> { dependent };
                // _dependentIndex is -1 on first execution. After an Undo it holds the position
                // that UnshareAxis returned, so Redo reinserts the dependent where it was.
                success = ShareAxis(master, dependents, _dependentIndex); 
            
                if(success)
                {
                    // Stored from the master's own key so that Redo can look the master up again.
                    _masterKey = master.Key.StringValue;
                    success = SynchronizeDimensions(master, dependents);
                }

                if (success)
                {
                    SynchronizeCompactDisplay(master,ForwardCompactDisplayInTheRows(master,dependents), IsSyncCompactDisplayState(master)); // I need to call this after the dependent grid has been inserted into the grid container
                    // Each of these settings is synchronized only when master and dependent
                    // differ, so only the commands that actually ran get their changed flag set
                    // for Undo.
                    if (master.ApplyFormatting != dependent.ApplyFormatting)
                    {
                        SynchronizeApplyDefaultFormats(master);
                    }
                    if (master.HierarchyDisplayType.BoolValue != dependent.HierarchyDisplayType.BoolValue)
                    {
                        SynchronizeDisplaySymbolsForParents();
                    }
                    if (master.AutoFit.BoolValue != dependent.AutoFit.BoolValue)
                    {
                        SynchronizeApplyOptimumCellWidthHeight();
                    }
                    if (master.DisplayRepeatedTexts.BoolValue != dependent.DisplayRepeatedTexts.BoolValue)
                    {
                        SynchronizeEaCommandRepeatMembers();
                    }
                    if (master.DisplayRepeatedTitles.BoolValue != dependent.DisplayRepeatedTitles.BoolValue)
                    {
                        SynchronizeEaCommandRepeatTitles();
                    }
                    // Result visibility is synchronized unconditionally, unlike the settings
                    // compared above.
                    SynchronizeResultVisibility(master);
                }
            }

            // Built even when a step failed. For example, a dependent key Grid2 yields the
            // localized caption followed by 'Grid2' in single quotes.
            _undoText = CoLanguageOptions.GetLocalizedText("cmd.AxisSharing.ShareAxis", "Group Crosstab") + " '" + dependent.Key.StringValue + "'";
            
            return success;
        }

        /// <summary>
        /// Clones the registered dimension-sync command and points it at the master's data provider
        /// and the dependents' providers on the rows axis, with characteristics locked. It runs the
        /// clone as an inner command and returns its ExecutionResult; false is returned if no clone
        /// is available. The clone stays in _syncDimensionsCommand for Undo.
        /// </summary>
        private bool SynchronizeDimensions(EaItemGrid master, List<EaItemGrid> dependents)
        {
            _syncDimensionsCommand = EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.syncDimensionsOfDataProviders") as CnCommandSynchronizeDimensionsOfDataProviders;

            if (_syncDimensionsCommand != null)
            {
                _syncDimensionsCommand.MasterDataProvider = master.DataProvider;

                // One data provider per dependent grid, in list order.
                List<dramevel.ip.bi.pioneer.core.models.ICrDataProvider> dataProviders = dependents.Select(eaItemGrid => eaItemGrid.DataProvider).ToList();

                _syncDimensionsCommand.DependentDataProviders = dataProviders;
                _syncDimensionsCommand.Axis = CrQvAxis.AxisEnum.ROWS;
                _syncDimensionsCommand.LockCharacteristics = true;
                _syncDimensionsCommand.IsInnerCommand = true;

                EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(_syncDimensionsCommand);
    
                return _syncDimensionsCommand.ExecutionResult;
            }

            return false;
        }

        /// <summary>
        /// Unlike the other sync helpers, this one passes only the master data provider and the
        /// rows axis, with no dependent list. The changed flag is set after execution, whatever the
        /// command's own result.
        /// </summary>
        private void SynchronizeResultVisibility(EaItemGrid master)
        {
            var processor = EaSession.Instance.CommandManager.MainCommandProcessor;
            _synchronizeResultVisibilityCommand = processor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.syncResultVisibility") as CrCommandSynchronizeResultVisiblity;
            if (_synchronizeResultVisibilityCommand != null)
            {
                _synchronizeResultVisibilityCommand.IsInnerCommand = true;
                _synchronizeResultVisibilityCommand.MasterDataProvider = master.DataProvider;
                _synchronizeResultVisibilityCommand.Axis = CrQvAxis.AxisEnum.ROWS;
                _synchronizeResultVisibilityCommand.SyncWithMaster = true;
                _synchronizeResultVisibilityCommand.IsSyncComments = true;
                _synchronizeResultVisibilityCommand.IsTransferringPlanValues = true;
                processor.DoExecuteCommand(_synchronizeResultVisibilityCommand);
                _resultVisibilityChanged = true;
            }
        }

        /// <summary>
        /// forceSync runs the toggle command over the master's dependent query views when a newly
        /// added dependent's compact-row setting differs from the master's. syncDrillState, true
        /// when the master shows compact rows, also copies the master's initial compact display
        /// state to those views. The command is cloned in every case but executed only under
        /// forceSync.
        /// </summary>
        private void SynchronizeCompactDisplay(EaItemGrid master, bool forceSync, bool syncDrillState)
        {
            CoCommandProcessor commandProcessor = EaSession.Instance.CommandManager.MainCommandProcessor;
            _syncCompactHierarchyCommand = commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.toggleCompactHierarchyRows") as CrCommandToggleCompactHierarchyRows;
    
            if (_syncCompactHierarchyCommand != null)
            {
                _syncCompactHierarchyCommand.MasterQueryView = master.DataProvider.CrQueryView;
                // Taken from the master rather than from the grids just shared, which is why the
                // call site needs the dependent already inserted into the container.
                List<CrQueryView> dependents = master.RetrieveDependentQueryViews();

                if (forceSync)
                {
                    _syncCompactHierarchyCommand.DependentsList = dependents;
                    _syncCompactHierarchyCommand.TriggeredByAxisSharing = true;
                    _syncCompactHierarchyCommand.IsInnerCommand = true;
                    _syncCompactHierarchyCommand.SyncWithMaster = true;
                    _syncCompactHierarchyCommand.IsSyncComments = true;
                    _syncCompactHierarchyCommand.IsTransferringPlanValues = true;
                    commandProcessor.DoExecuteCommand(_syncCompactHierarchyCommand);
                }

                if (syncDrillState)
                {
                    CrHierarchyHelper.SyncInitialCompactDisplayState(_syncCompactHierarchyCommand.MasterQueryView, dependents);
                }
                
            }
        }

        /// <summary>
        /// Runs only when master and dependent ApplyFormatting values differ. The master grid is
        /// handed over as MasterGrid with SyncWithMaster set, and _defaultFormatsChanged marks the
        /// command for Undo.
        /// </summary>
        private void SynchronizeApplyDefaultFormats(EaItemGrid master)
        {
            CoCommandProcessor commandProcessor = EaSession.Instance.CommandManager.MainCommandProcessor;

            _applyDefaultFormatsCommand = commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.command.applyDefaultFormats") as EaCommandApplyDefaultFormats;
            if (_applyDefaultFormatsCommand != null)
            {
                _applyDefaultFormatsCommand.IsInnerCommand = true;
                _applyDefaultFormatsCommand.MasterGrid = master;
                _applyDefaultFormatsCommand.SyncWithMaster = true;
                _applyDefaultFormatsCommand.IsSyncComments = true;
                _applyDefaultFormatsCommand.IsTransferringPlanValues = true;
                commandProcessor.DoExecuteCommand(_applyDefaultFormatsCommand);
                _defaultFormatsChanged = true;
            }
        }

        /// <summary>
        /// Unlike the default-formats helper, no master grid is passed to this command; it is
        /// configured only through the inner and sync flags.
        /// </summary>
        private void SynchronizeDisplaySymbolsForParents()
        {
            var commandProcessor = EaSession.Instance.CommandManager.MainCommandProcessor;
            _displaySymbolsForParentsCommand = commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.command.displaySymbolsForParents") as EaCommandDisplaySymbolsForParents;
            if (_displaySymbolsForParentsCommand != null)
            {
                _displaySymbolsForParentsCommand.IsInnerCommand = true;
                _displaySymbolsForParentsCommand.SyncWithMaster = true;
                _displaySymbolsForParentsCommand.IsSyncComments = true;
                _displaySymbolsForParentsCommand.IsTransferringPlanValues = true;
                commandProcessor.DoExecuteCommand(_displaySymbolsForParentsCommand);
                _displaySymbolsForParentsChanged = true;
            }
        }

        /// <summary>
        /// Same pattern as SynchronizeDisplaySymbolsForParents, for the optimum cell width and
        /// height command. A null clone leaves the changed flag false, so Undo skips it.
        /// </summary>
        private void SynchronizeApplyOptimumCellWidthHeight()
        {
            CoCommandProcessor commandProcessor = EaSession.Instance.CommandManager.MainCommandProcessor;
            _applyOptimumCellWidthHeightCommand = commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.command.applyOptimumCellWidthAndHeight") as EaCommandApplyOptimumCellWidthHeight;
            if (_applyOptimumCellWidthHeightCommand != null)
            {
                _applyOptimumCellWidthHeightCommand.IsInnerCommand = true;
                _applyOptimumCellWidthHeightCommand.SyncWithMaster = true;
                _applyOptimumCellWidthHeightCommand.IsSyncComments = true;
                _applyOptimumCellWidthHeightCommand.IsTransferringPlanValues = true;
                commandProcessor.DoExecuteCommand(_applyOptimumCellWidthHeightCommand);
                _applyOptimumCellWidthHeightChanged = true;
            }
        }

        /// <summary>
        /// Same pattern for the repeat-members command; a null clone leaves _repeatMembersChanged
        /// false.
        /// </summary>
        private void SynchronizeEaCommandRepeatMembers()
        {
            CoCommandProcessor commandProcessor = EaSession.Instance.CommandManager.MainCommandProcessor;
            _repeatMembersCommand = commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.command.repeatMembers") as EaCommandRepeatMembers;
            if (_repeatMembersCommand != null)
            {
                _repeatMembersCommand.IsInnerCommand = true;
                _repeatMembersCommand.SyncWithMaster = true;
                _repeatMembersCommand.IsSyncComments = true;
                _repeatMembersCommand.IsTransferringPlanValues = true;
                commandProcessor.DoExecuteCommand(_repeatMembersCommand);
                _repeatMembersChanged = true;
            }
        }

        /// <summary>
        /// Same pattern for the repeat-titles command; a null clone leaves _repeatTitlesChanged
        /// false.
        /// </summary>
        private void SynchronizeEaCommandRepeatTitles()
        {
            CoCommandProcessor commandProcessor = EaSession.Instance.CommandManager.MainCommandProcessor;
            _repeatTitlesCommand = commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.command.repeatTitles") as EaCommandRepeatTitles;
            if (_repeatTitlesCommand != null)
            {
                _repeatTitlesCommand.IsInnerCommand = true;
                _repeatTitlesCommand.SyncWithMaster = true;
                _repeatTitlesCommand.IsSyncComments = true;
                _repeatTitlesCommand.IsTransferringPlanValues = true;
                commandProcessor.DoExecuteCommand(_repeatTitlesCommand);
                _repeatTitlesChanged = true;
            }
        }

        /// <summary>
        /// Remembers the properties, which are required for undo, e.g. those which will be changed by the command.
        /// </summary>
        protected bool PrepareUndo(EaItemGrid grid)
        {
            // Records the range that Undo restores: the requested range when the grid has no data,
            // otherwise its current range. The query-view snapshot is found by reference key and
            // captured right away, before any axis change.
            if (grid == null) return false;
            _initialRange = grid.HasNoData ? grid.EaRangeRequested : grid.EaRange;
            _dependentQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(grid.DataProvider.CrQueryView.RefKey);
            _dependentQueryViewStateChange.CaptureState();

            return true;
        }

        /// <summary>
        /// Synchronizes the row axis of the dependent with the master axis.
        /// </summary>
        /// <param name="masterQuery">The master query view</param>
        /// <param name="dependentQuery">The dependent query view</param>
        /// <param name="dependentCharacteristics">All dependent characteristics till that axis</param>
        private static bool SyncGridRows(CrQueryView masterQuery, CrQueryView dependentQuery, List<IQvCharacteristic> dependentCharacteristics)
        {
            // Returns false instead of throwing, so ExecuteCommandInternal can stop and
            // AlignDependents can report the failure; the exception is logged first.
            try
            {
                CrQvAxis masterAxis = masterQuery.GetAxis(CrQvAxis.AxisEnum.ROWS);
                CrQvAxis dependentAxis = dependentQuery.GetAxis(CrQvAxis.AxisEnum.ROWS);

                // Only the leading master characteristics that also exist in the dependent are
                // returned. For example, master rows A, B, C with B missing in the dependent
                // yields just A.
                List<CrQvCharacteristic> masterDimensions = GetMasterCharacteristics(dependentQuery, masterAxis);

                // When the dependent already has exactly that list in the same order, its axis is
                // left untouched.
                if (IsMasterAxisDifferentFromDependentAxis(masterDimensions, dependentCharacteristics))
                {
                    //move all characteristics into free and clear the axis
                    var characteristicsOnDependentAxis = dependentAxis.Axis.getCharacteristics().iterator();
                    // Each characteristic on the dependent row axis is unlocked. Those that do not
                    // support aggregation are moved to the free axis; the rest leave the axis only
                    // when it is cleared below.
                    while (characteristicsOnDependentAxis.hasNext())
                    {
                        var currentItem = characteristicsOnDependentAxis.next();
                        if (currentItem is IQvCharacteristic)
                        {
                            // The characteristic is resolved through the dependent data provider's
                            // query view to reach its sync state and its aggregation support.
                            var dependentQueryCharacteristic = dependentQuery.DataProvider.CrQueryView.GetCharacteristic((IQvCharacteristic)currentItem);
                            dependentQueryCharacteristic.CrDimensionSyncCharacteristic.IsLocked = false;
                            if (!dependentQueryCharacteristic.Characteristic.supportsAggregation())
                            {
                                dependentQuery.GetAxis(CrQvAxis.AxisEnum.FREE).AddCharacteristicToAxis(dependentQueryCharacteristic);
                            }
                        }
                    }
                    // Cleared only after the iteration ends, so the loop never walks a list that
                    // is being emptied. The matched master characteristics are then added in
                    // master order.
                    dependentAxis.Axis.getCharacteristics().clear();
                    dependentAxis.AddToAxis(masterDimensions);
                }
                return true;
            }
            catch (Exception e)
            {
                dramevel.ip.bi.pioneer.common.Logging.CoLogger.Write(e);
                return false;
            }
        }

        /// <summary>
        /// Checks if the master axis is different from the dependent axis.
        /// </summary>
        /// <param name="masterDimensions">The master characteristics </param>
        /// <param name="dependentDimensions">The dependent characteristics</param>
        /// <returns>true if the master and the dependent axis are different; false if the master and the dependent axis are the same</returns>
        /// <remarks>A dependent axis is different from the master axis if
        /// - the dependent axis does NOT contain the same number of Characteristics as the master axis
        /// - or if one of the characteristics on the dependent axis is not found on the master axis</remarks>
        private static bool IsMasterAxisDifferentFromDependentAxis(List<CrQvCharacteristic> masterDimensions, List<IQvCharacteristic> dependentDimensions)
        {
            // Order matters. Master A, B against dependent A, C returns true at index 1, B, A
            // against A, B also counts as different, and A, B against A, B returns false.
            if (masterDimensions.Count != dependentDimensions.Count)
            {
                return true;
            }
            for (int i = 0; i < masterDimensions.Count; i++)
            {
                CrQvCharacteristic master = masterDimensions[i];
                IQvCharacteristic dependent = dependentDimensions[i];
                if (!master.Characteristic.Equals(dependent))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the master characteristics.
        /// </summary>
        /// <param name="dependentQuery">the dependent query view</param>
        /// <param name="masterRow">the master axis</param>
        /// <returns>the matching query view characteristics of the dependent axis</returns>
        public static List<CrQvCharacteristic> GetMasterCharacteristics(CrQueryView dependentQuery, CrQvAxis masterRow)
        {
            List<CrQvCharacteristic> dependentDimensions = new List<CrQvCharacteristic>();

            // Uses the master axis's extended characteristic list. Entries that are not
            // IQvCharacteristic are skipped without ending the loop.
            var characteristicsOnAxis = masterRow.Axis.getCharacteristicsExt();
            for (int j = 0; j < characteristicsOnAxis.size(); j++)
            {
                if (characteristicsOnAxis.get(j) is IQvCharacteristic)
                {
                    var dependentSyncHelper = new CrDimensionSyncHelper();
                    // The master characteristic is looked up by name in the master query view,
                    // then matched against the dependent's data provider by the sync helper.
                    var masterQueryCharacteristic = masterRow.CrQueryView.GetCharacteristic(((IQvCharacteristic)characteristicsOnAxis.get(j)).getName());
                    var matchingCharacteristic = dependentSyncHelper.GetMatchingCharacteristic(masterQueryCharacteristic, dependentQuery.DataProvider);
                    if (matchingCharacteristic == null)
                    {
                        //if one of the master characteristics is not contained in the dependent we can stop
                        break;
                    }

                    dependentDimensions.Add(matchingCharacteristic);
                }
            }
            return dependentDimensions;
        }

        /// <summary>
        /// Removes the dependent from the EaItemGridContainer.
        /// </summary>
        /// <param name="dependent"></param>
        /// <param name="setInitial">whether to set the initial range of the dependent grid</param>
        protected bool UnshareAxis(EaItemGrid dependent, bool setInitial)
        {
            // Records the key and the removal index so a later Redo can reinsert the grid at the
            // same position. With setInitial the grid gets back the range captured by PrepareUndo;
            // otherwise null is passed.
            _dependentKey = dependent.Key.StringValue;
            _dependentIndex = dependent.GridContainer.Remove(dependent, setInitial ? _initialRange : null);
            return true;
        }

        /// <summary>
        /// Shares the master axis with the dependent.
        /// </summary>
        /// <param name="master">the master grid</param>
        /// <param name="dependents">list of dependents</param>
        /// <param name="dependentIndex">index at which the dependent shall be inserted</param>
        protected bool ShareAxis(EaItemGrid master, List<EaItemGrid> dependents, int dependentIndex)
        {
            // Reuses the master's container when it has one. Otherwise it creates a container
            // holding the master under a new item key generated with the prefix Container and adds
            // it to the active sheet. Undo later looks the container up through _containerKey.
            EaModelWbApplication workbookApplication = EaSession.Instance.ActiveWbApplication;
            EaItemGridContainer container;
            if (master.GridContainer == null)
            {
                _containerKey = workbookApplication.ItemManager.GenerateNewItemKey("Container");
                container = new EaItemGridContainer(workbookApplication, _containerKey, master);
                workbookApplication.GetActiveSheet().AddItem(container);
            }
            else
            {
                container = master.GridContainer;
                _containerKey = container.Key.StringValue;
            }
            
            // On failure _containerKey is reset to null, so a later Undo finds no container and
            // returns false.
            if (!container.AddDependentItems(dependents, dependentIndex))
            {
                _containerKey = null;
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Aligns dependents to the same row axis (values, characteristics...) as the master report. Will use <see cref="SyncGridRows(CrQueryView, CrQueryView, List{IQvCharacteristic})"/> for aligning
        /// </summary>
        /// <param name="masterGrid"></param>
        /// <param name="dependents"></param>
        /// <returns></returns>
        public bool AlignDependents(EaItemGrid masterGrid, List<EaItemGrid> dependents)
        {
            // Processes every dependent even after one fails and posts one error message per
            // failed grid. Dimensions are synchronized only if all row axes were aligned, and that
            // step replaces _syncDimensionsCommand with a new clone.
            bool success = true;

            foreach (EaItemGrid dependent in dependents)
            {
                dependent.SetCharacteristics(CrQvAxis.AxisEnum.ROWS);
                if(!SyncGridRows(masterGrid.DataProvider.CrQueryView, dependent.DataProvider.CrQueryView, dependent.RowsCharacteristics))
                {
                    EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, "Grouping Crosstabs Error: changes in Row Axis could not be propagated to: " + dependent.Key.StringValue));
                    success = false;
                }
            }
            if (success)
            {
                success = SynchronizeDimensions(masterGrid, dependents);
            }
            
            return success;
        }

        /// <summary>
        /// Returns true as soon as one dependent's compact-row display differs from the master's.
        /// Pairs where either query view is null are ignored, and an empty list gives false.
        /// </summary>
        private bool ForwardCompactDisplayInTheRows(EaItemGrid master, List<EaItemGrid> dependents)
        {
            var masterQueryView = master.DataProvider.CrQueryView;
            foreach (var dependent in dependents)
            {
                var dependentQueryView = dependent.DataProvider.CrQueryView;
                // note we need to ignore queryViews which are NULL as this is possible when a grid has no data (i.e. is not visible or data is just too old to be displayed)
                if (masterQueryView != null && dependentQueryView != null && masterQueryView.IsCompactDisplayActiveInRows() != dependentQueryView.IsCompactDisplayActiveInRows())
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsSyncCompactDisplayState(EaItemGrid master)
        {
            // This value, the master's compact-row state, is passed to SynchronizeCompactDisplay
            // as syncDrillState.
            return master.DataProvider.CrQueryView.IsCompactDisplayActiveInRows();
        }

        /// <summary>
        /// Update Visbible state
        /// </summary>
        /// <param name="commandContext"></param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // Enabled is forced to false in every context, and the visible and context-menu flags
            // copy it, so this path never offers the command in a menu.
            Enabled = false;
            VisibleInContextMenu = Enabled;
            Visible = Enabled;
        }

        /// <summary>
        /// Undoes the command
        /// </summary>
        /// <returns>true on success; false otherwise</returns>
        public override bool Undo()
        {
            // The dependent must still be inside a container, and that container must still have a
            // master; otherwise nothing is reversed.
            EaItemGrid dependent = EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(_dependentKey) as EaItemGrid;
            if (dependent == null || !dependent.IsDependent) return false;
       
            EaItemGridContainer container = EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(_containerKey) as EaItemGridContainer;
            if (container?.Master == null)
            {
                return false;
            }
            // The grid is removed first, then the dimension sync and the query-view snapshot are
            // reversed, then each display command. Every step runs only while success is still
            // true, so the first failure stops the rest.
            bool success = UnshareAxis(dependent, true);         // this completely undos everything - except existing bookmarks...
            
            if (success)
            {
                success = _syncDimensionsCommand.Undo();
            }

            if (success)
            {
                success = _dependentQueryViewStateChange.Undo();
            }

            if (success)
            {
                if (_applyDefaultFormatsCommand != null && _defaultFormatsChanged)
                {
                    success = _applyDefaultFormatsCommand.Undo();
                    if (success)
                        _defaultFormatsChanged = false;
                }
                // ClearDependentRange is set whenever the dependent ends up without
                // ApplyFormatting, whether or not the default-formats command ran.
                if (!dependent.ApplyFormatting.BoolValue)
                {
                    dependent.ClearDependentRange = true;
                }
            }

            if (success)
            {
                if (_displaySymbolsForParentsCommand != null && _displaySymbolsForParentsChanged)
                {
                    success = _displaySymbolsForParentsCommand.Undo();
                    if (success)
                        _displaySymbolsForParentsChanged = false;
                }
            }

            if (success)
            {
                if (_applyOptimumCellWidthHeightCommand != null && _applyOptimumCellWidthHeightChanged)
                {
                    success = _applyOptimumCellWidthHeightCommand.Undo();
                    if (success)
                        _applyOptimumCellWidthHeightChanged = false;
                }
            }

            if (success)
            {
                if (_repeatMembersCommand != null && _repeatMembersChanged)
                {
                    success = _repeatMembersCommand.Undo();
                    if (success)
                        _repeatMembersChanged = false;
                }
            }

            if (success)
            {
                if (_repeatTitlesCommand != null && _repeatTitlesChanged)
                {
                    success = _repeatTitlesCommand.Undo();
                    if (success)
                        _repeatTitlesChanged = false;
                }
            }
            
            if (success)
            {
                if (_synchronizeResultVisibilityCommand != null && _resultVisibilityChanged)
                {
                    success = _synchronizeResultVisibilityCommand.Undo();
                    if (success)
                        _resultVisibilityChanged = false;
                }
            }

            return success;
        }

        /// <summary>
        /// Redoes the command.
        /// </summary>
        /// <returns>true on success; false otherwise</returns>
        public override bool Redo()
        {
            EaItemGrid dependent, master;
            // Both keys must still resolve. PrepareUndo is not repeated here, so later Undos keep
            // using the snapshot and initial range from the first execution.
            if ((dependent = EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(_dependentKey) as EaItemGrid) == null || (master = EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(_masterKey) as EaItemGrid) == null) return false;
            
            return ExecuteCommandInternal(master, dependent);
        }

        /// <summary>
        /// Returns the undo/redo display text.
        /// </summary>
        public override string UndoRedoDisplayText
        {
            get
            {
                // Holds the default caption until an execution appends the dependent key.
                return _undoText;
            }
        }
    }
}
