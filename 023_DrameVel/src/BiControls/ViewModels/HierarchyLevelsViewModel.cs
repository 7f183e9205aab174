/*
 * Drives a dialog in which the user picks which levels of a characteristic's hierarchy are
 * visible. The constructor connects a traceable dialog service to the main command context and
 * then builds the Levels rows. These are a tri-state Select all row, one indented row for each
 * level from the hierarchy minimum up to the level before the maximum, and a fixed, disabled
 * leaves row for the maximum level. Checkbox clicks run as CommandCheckedChanged through the
 * dialog's command processor, and ProcessingFinishedHandler applies the new state to the rows and
 * recomputes Select all. OK collects the checked level numbers into CommandApplyLevelVisibility,
 * which sets visibility on the hierarchy and on its synchronization dependents; without that
 * command, visibility is set directly on each row's level.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.utils.Tracing;
using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using bicsAPI = dramevel.ip.bi.bics;
using commonAPI = dramevel.ip.bi.pioneer.common;
using coreAPI = dramevel.ip.bi.pioneer.core;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using System.Windows.Input;
using BiControls.ViewModels.Interfaces;
using BiControls.ViewModels.Models;
using coreModels = dramevel.ip.bi.pioneer.core.models;
using coreCommands = dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.commands;

namespace BiControls.ViewModels
{
    public sealed class HierarchyLevelsViewModel : CloseableViewModel, IHierarchyLevelsViewModel, ITraceableViewModel
    {
        #region CoMMANDS


        /// <summary>
        /// Recorded command for one checkbox click. It carries only the row id and the new state,
        /// and the rows change in ProcessingFinishedHandler after it has run.
        /// </summary>
        [Serializable]
        class CommandCheckedChanged : CoCommandBase
        {
            public const string CommandName = "CommandCheckedChanged";
            private string _hierarchyLevelId;

            public string HierarchyLevelId
            {
                get { return _hierarchyLevelId; }
                set { _hierarchyLevelId = value; }
            }

            private bool _newIsCheckedState;
            public bool NewIsCheckedState
            {
                get { return _newIsCheckedState; }
                set { _newIsCheckedState = value; }
            }

            public CommandCheckedChanged(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

            protected override void Init()
            {
                Init(CommandName, -1, "CheckedChanged");
            }
        }

        [Serializable]
        class CommandApplyLevelVisibility : CoCommandBase
        {

            public const string CommandName = "CommandApplyLevelVisibility";

            private int[] mVisibleLevels;
            private int[] mUndoVisibleLevels;
            /// <summary>
            /// Not serialized. After deserialization, CommandDeserializedHandler reattaches the
            /// dialog's characteristic.
            /// </summary>
            [NonSerialized]
            private coreModels.ICrCharacteristic mCharacteristic;

            public CommandApplyLevelVisibility(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

            protected override void Init()
            {
                Init(CommandName, -1, "ApplyLevelVisibility");
            }

            public int[] VisibleLevels
            {
                get { return mVisibleLevels; }
                set { mVisibleLevels = value; }
            }

            public coreModels.ICrCharacteristic Characteristic
            {
                get { return mCharacteristic; }
                set { mCharacteristic = value; }
            }

            /// <summary>
            /// Returns true only when the characteristic has an assigned hierarchy. Synchronization
            /// dependents are still processed when it returns false.
            /// </summary>
            protected override bool ExecuteCommand()
            {
                bool bResult = false;
                List<int> lUndoVisibleLevels = null;
                if (mCharacteristic != null && mCharacteristic.Characteristic.isHierarchyAssigned())
                {
                    var hierarchy = mCharacteristic.Characteristic.getHierarchy();
                    lUndoVisibleLevels = new List<int>();

                    var iterator = hierarchy.getLevels().iterator();

                    while (iterator.hasNext())
                    {
                        var level = iterator.next() as bicsAPI.dataaccess.consumer.selector.hierarchy.ILevel;
                        // The second hasNext check skips the final level from the iterator, so its
                        // visibility is never changed. For levels 0–3 with VisibleLevels [1,2],
                        // level 0 is hidden, levels 1 and 2 are shown, and level 3 stays as it
                        // was; this matches the disabled leaves row.
                        if (iterator.hasNext())
                        {
                            if (level != null)
                            {
                                int iNumber = level.getLevelNumber();

                                // Before overwriting, each processed level that is currently
                                // visible is recorded into the undo snapshot, which stays null
                                // when no hierarchy is assigned.
                                if (level.isVisible())
                                {
                                    lUndoVisibleLevels.Add(iNumber);
                                }
                                bool visible = false;
                                if (mVisibleLevels != null)
                                {
                                    // Linear search that stops at the first match; a null
                                    // VisibleLevels hides every processed level.
                                    for (int i = 0, iMax = mVisibleLevels.Length; !visible && i < iMax; ++i)
                                    {
                                        visible = mVisibleLevels[i] == iNumber;
                                    }
                                }
                                level.setVisible(visible);
                            }
                        }
                    }
                    bResult = true;
                }
                mUndoVisibleLevels = lUndoVisibleLevels != null ? lUndoVisibleLevels.ToArray() : null;

                // When this characteristic is a synchronization master, the same level numbers are
                // pushed to each dependent whose assigned hierarchy is active. Nothing is pushed
                // when VisibleLevels is null.
                if (mCharacteristic is coreModels.CrQvCharacteristic ch && ch.IsDimensionSynchronizationMaster)
                {
                    foreach (coreModels.CrQvCharacteristic c in ch.DimensionSynchronizationDependents)
                    {
                        if (c.Characteristic.isHierarchyAssigned())
                        {
                            bicsAPI.dataaccess.consumer.selector.hierarchy.IHierarchy h = c.Characteristic.getHierarchy();

                            if (h.isActive() && mVisibleLevels != null)
                            {
                                CrHierarchyHelper.SyncLevelVisibility(mVisibleLevels, h);
                            }
                        }
                    }
                }

                return bResult;
            }

        }

        #endregion

        private coreModels.ICrCharacteristic mCharacteristic;
        CnTraceableDialogService mTraceableDialogService = null;
        /// <summary>
        /// The Select all row. Its IsChecked is true, false, or null for a mixed selection, and it
        /// is recomputed in BuildList and ProcessingFinishedHandler.
        /// </summary>
        Models.HierarchyLevel mSelectAll;
        public string DialogTitle { get; private set; }
        public ObservableCollection<Models.HierarchyLevel> Levels { get; private set; }

        public string OkButtonText { get; private set; }
        public string CancelButtonText { get; private set; }
        /// <summary>
        /// Stays null until OK or Cancel is executed.
        /// </summary>
        public bool? DialogResult { get; private set; } = null;
        public HierarchyLevelsViewModel(coreModels.ICrCharacteristic iCharacteristic)
        {
            // The service must be set before BuildList so that the command infrastructure exists
            // before the user can click.
            SetTraceableDialogService(new CnTraceableDialogService(this));

            DialogTitle = CoLanguageOptions.GetLocalizedText("tit.showLevels", "Show Levels");
            OkButtonText = CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
            CancelButtonText = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
            mCharacteristic = iCharacteristic;

            BuildList();
        }

        #region Commands
        public ICommand OkCommand => new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);
        private bool CanExecuteOkCommand()
        {
            return CanExecuteCloseCommand();
        }

        private void ExecuteOkCommand()
        {
            // DialogResult becomes true before the selection is applied; the service's OK handler
            // is called only when ApplySelection reports success.
            DialogResult = true;
            if (ApplySelection())
                mTraceableDialogService.CallOkHandler();
        }

        /// <summary>
        /// Example: rows Select all, L1 checked (number 1), L2 unchecked (number 2) and Leaves give
        /// VisibleLevels [1]. The Select all and leaves rows are excluded, as are rows with no
        /// level number.
        /// </summary>
        private bool ApplySelection()
        {
            bool bOK = false;

            CommandApplyLevelVisibility a = null;
            if (ControlCommandProcessor != null)
                a = (a = ControlCommandProcessor.GetCommandClone(CommandApplyLevelVisibility.CommandName) as CommandApplyLevelVisibility);

            if (a != null)
            {
                List<int> lHierarchyLevels = new List<int>();
                foreach (Models.HierarchyLevel level in Levels)
                {
                    if (!level.IsSelectAll && !level.IsLeavesLevel)
                    {
                        if (level.IsChecked.HasValue)
                        {
                            if (level.IsChecked.Value && level.LevelNumber.HasValue)
                            {
                                lHierarchyLevels.Add(level.LevelNumber.Value);
                            }
                        }
                    }

                }
                bOK = true;
                a.Characteristic = mCharacteristic;
                a.VisibleLevels = lHierarchyLevels.ToArray();
                // Any exception from running the command makes this method return false instead of
                // propagating.
                try
                {
                    ControlCommandProcessor.DoExecuteCommand(a);
                }
                catch
                {
                    bOK = false;
                }
            }
            else
            {
                // Fallback when no command processor or registered apply command exists: each
                // ordinary row with a level sets it directly, and an indeterminate row hides its
                // level.
                foreach(var level in Levels )
                {
                    if (!level.IsSelectAll && !level.IsLeavesLevel && level.Level != null)
                    {
                        if (level.IsChecked.HasValue)
                        {
                            level.Level.setVisible(level.IsChecked.Value);
                        }
                        else
                        {
                            level.Level.setVisible(false);
                        }
                    }

                }
                bOK = true;
            }

            return bOK;
        }

        public ICommand CancelCommand => new RelayCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
        private bool CanExecuteCancelCommand()
        {
            return CanExecuteCloseCommand();
        }

        private void ExecuteCancelCommand()
        {
            DialogResult = false;
            mTraceableDialogService.CallCancelHandler();
        }
        public ICommand SelectCheckBoxCommand => new RelayCommand<object>(ExecuteSelectCheckBoxCommand);
        /// <summary>
        /// The row's current IsChecked is sent as the new state. An indeterminate row is forced to
        /// false first so that .Value can be read.
        /// </summary>
        private void ExecuteSelectCheckBoxCommand(Object obj)
        {
            Models.HierarchyLevel level = obj as Models.HierarchyLevel;

            if (level == null)
                return;

            // If the processor has no CommandCheckedChanged registered, the click is not routed
            // and the rows are left as they are.
            CommandCheckedChanged command = ControlCommandProcessor.GetCommandClone(CommandCheckedChanged.CommandName) as CommandCheckedChanged;
            if (command == null)
                return;

            if (!level.IsChecked.HasValue)
                level.IsChecked = false;
            command.HierarchyLevelId = level.Id;
            command.NewIsCheckedState = level.IsChecked.Value;
            ControlCommandProcessor.DoExecuteCommand(command);
        }
        #endregion


        /// <summary>
        /// Example: levels 0–3 with minimum 1 and maximum 3. Level 0 is skipped, levels 1 and 2
        /// become rows, and reaching level 3 stops the loop and names the leaves row. If level 1 is
        /// visible and level 2 hidden, Select all becomes null.
        /// </summary>
        private void BuildList()
        {
            string strLastName = "";
            int iLastLevel = -1;
            if (Levels == null)
                Levels = new ObservableCollection<Models.HierarchyLevel>();
            else
                Levels.Clear();

            mSelectAll = new Models.HierarchyLevel("SelectAll", CoLanguageOptions.GetLocalizedText("chk.levels.selAll", "Select all"), -1, null);
            mSelectAll.IsChecked = true;
            mSelectAll.IsSelectAll = true;
            Levels.Add(mSelectAll);

            bicsAPI.dataaccess.consumer.selector.hierarchy.IHierarchy hierarchy = mCharacteristic.Characteristic.getHierarchy();

            if (hierarchy != null)
            {
                var iterator = hierarchy.getLevels().iterator();

                int iMinLevel = hierarchy.getMinimumLevel().getLevelNumber();
                int iMaxLevel = hierarchy.getMaximumLevel().getLevelNumber();

                bool bAllVisible = true;
                bool bAllInvisible = true;
                while (iterator.hasNext())
                {
                    var level = iterator.next() as bicsAPI.dataaccess.consumer.selector.hierarchy.ILevel;
                    if (level != null)
                    {
                        int iNumber = level.getLevelNumber();

                        if (iNumber >= iMinLevel)
                        {
                            // Any levels returned after the maximum are never read. If the maximum
                            // is never reached, the leaves row keeps the initial name and number
                            // set at the top.
                            if (iNumber == iMaxLevel)
                            {
                                iLastLevel = iNumber;
                                strLastName = level.getLevelText();
                                break;
                            }
                            Models.HierarchyLevel l = new Models.HierarchyLevel(level);
                            l.IsChecked = level.isVisible();
                            if (l.IsChecked.Value)
                                bAllInvisible = false;
                            else
                                bAllVisible = false;

                            // Level rows are indented under Select all.
                            l.Margin = new Thickness(20, 0, 0, 0);
                            Levels.Add(l);
                        }
                    }
                }

                Models.HierarchyLevel leaves = new Models.HierarchyLevel("Leaves", strLastName, iLastLevel, null);
                leaves.Margin = new Thickness(20, 0, 0, 0);
                // The leaves row is always checked and disabled, and both ApplySelection and
                // ProcessingFinishedHandler skip it.
                leaves.IsChecked = true;
                leaves.IsEnabled = false;
                leaves.IsLeavesLevel = true;
                Levels.Add(leaves);


                // If no level row was added, both flags stay true and Select all shows checked.
                if(!bAllVisible && !bAllInvisible)
                {
                    mSelectAll.IsChecked = null;
                }
                else
                {
                    mSelectAll.IsChecked = bAllVisible;
                }
            }
        }
        #region ITraceableDialogServiceUser
        public void ActivateForNextStepExecution()
        {
            mTraceableDialogService.DoActivate();
        }
        /// <summary>
        /// The service is bound to the context of the main session command processor, so commands
        /// run through this dialog share that context.
        /// </summary>
        public void SetTraceableDialogService(CnTraceableDialogService service)
        {
            mTraceableDialogService = service;
            mTraceableDialogService.InitializeCommandInfrastructure(false,
                                        coreAPI.main.CrSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
        }
        #endregion


        #region ICnCommandEnabledControl
        /// <summary>
        /// The dialog gets its own command processor under this name but no undo stack of its own.
        /// </summary>
        public override string CommandProcessorName { get { return "ShowHierarchyLevelsDialog"; } }

        public override bool CreateCommandProcessor { get { return true; } }

        public override bool CreateOwnUndoStack { get { return false; } }
        #endregion


        #region ViewModelBase

        /// <summary>
        /// Reacts only to CommandCheckedChanged. It finds the row by Id and syncs its check state.
        /// Toggling Select all copies the state to every ordinary row; toggling an ordinary row
        /// recomputes Select all.
        /// </summary>
        public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            CommandCheckedChanged command;
            if ((command = eventArgs.Command as CommandCheckedChanged) == null)
                return;

            var level = Levels.FirstOrDefault(l => l.Id.Equals(command.HierarchyLevelId));
            if (level == null)
                return;


            // The row is set only when it differs, avoiding a redundant property assignment when
            // the binding already toggled it.
            if (level.IsChecked != command.NewIsCheckedState)
                level.IsChecked = command.NewIsCheckedState;

            if (level.IsSelectAll)
            {
                foreach (var l in Levels)
                {
                    if (!l.IsSelectAll && !l.IsLeavesLevel)
                        l.IsChecked = command.NewIsCheckedState;
                }
            }
            else
            {
                // The leaves row is disabled, so a change to it leaves Select all as it is.
                if (level.IsLeavesLevel)
                    return;

                bool bAllVisible = true;
                bool bAllInvisible = true;

                foreach (var l in Levels)
                {
                    if (!l.IsSelectAll && !l.IsLeavesLevel)
                    {
                        // Indeterminate ordinary rows are normalized to false here. Example: L1
                        // true and L2 false gives mixed flags, so Select all becomes null; L1 and
                        // L2 both false gives unchecked.
                        if (!l.IsChecked.HasValue)
                            l.IsChecked = false;

                        if (l.IsChecked.Value)
                            bAllInvisible = false;
                        else
                            bAllVisible = false;
                    }
                }

                if (!bAllVisible && !bAllInvisible)
                {
                    mSelectAll.IsChecked = null;
                }
                else
                {
                    mSelectAll.IsChecked = bAllVisible;
                }
            }
        }

        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            // The characteristic field is not serialized, so a replayed apply command needs the
            // dialog's characteristic attached before it can run.
            var command = iEventArgs.Command as CommandApplyLevelVisibility;
            if (command != null)
            {
                command.Characteristic = mCharacteristic;
            }
        }

        public override void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
            // NOP
        }

        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // Presence of the apply command guards both registrations, so repeated initialization
            // of the same processor does not add duplicates.
            if (commandProcessor.GetCommand(CommandApplyLevelVisibility.CommandName) == null)
            {
                CoCommandBase command = new CommandApplyLevelVisibility( commandProcessor );

                commandProcessor.AddCommand( command );

                command = new CommandCheckedChanged(commandProcessor);

                commandProcessor.AddCommand(command);
            }
        }
        #endregion
        /// <summary>
        /// Closes only when CanExecuteCloseCommand, inherited from the base class, allows it;
        /// CancelHandler follows the same rule.
        /// </summary>
        public void OKHandler()
        {
            if (CanExecuteCloseCommand())
                ExecuteCloseCommand();
        }
        public void CancelHandler()
        {
            if (CanExecuteCloseCommand())
                ExecuteCloseCommand();
        }

        /// <summary>
        /// Disposes the dialog service and drops the references held by this view model before the
        /// base Cleanup runs.
        /// </summary>
        public void Dispose()
        {
            mTraceableDialogService.Dispose();
            mTraceableDialogService = null;
            mCharacteristic = null;
            mSelectAll = null;

            Cleanup();
        }
    }
}
