/*
 * Backs a WPF pane that lists the versions of the selected data provider, shows the selected
 * version's properties and undo history, and offers copy, delete, publish, edit-mode, undo/redo
 * and sharing actions on them. Choosing a data provider starts a cancellable asynchronous fetch of
 * its cached versions; the result rebuilds the version list, restores the previous selection by Id
 * and rebuilds the grouped view and category filter. Each action calls the application's versions
 * manager, then reloads the list or runs a refresh command through the main command processor.
 * Events from the versions manager are filtered to the selected provider and version and then
 * marshalled onto the dispatcher captured in the constructor, which is the only thread that
 * touches the bound collections.
 */
using CoeMessageType = dramevel.ip.bi.pioneer.common.commands.CoeMessageType;
using DrameVel.Cof.Framework.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using BiControls.WarningPrompt.ViewModels;
using BiControls.WarningPrompt.Views;
using BiExcelBase.ViewModels.Interfaces;
using BiExcelBase.ViewModels.SAC;
using BiExcelBase.Views.Dialogs.SAC;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Extentions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.controls.Views;
using dramevel.ip.bi.pioneer.controls.Views.Converters;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.SAC.Users;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;
using dramevel.ip.bi.pioneer.core.Annotations;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils.Tracing;
using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
using DrameVel.Cof.Framework.Utils;
using DrameVel.Cof.FrameworkExt.UI.Converters;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

namespace BiExcelBase.ViewModels
{
    public sealed class SacVersionsPaneViewModel : CommandEnabledViewModel, ISacVersionsPaneViewModel
    {
        /// <summary>
        /// Set by SetTraceableDialogService; ActivateForNextStepExecution and Dispose dereference
        /// it, so that setter must be called before either of them.
        /// </summary>
        private CnTraceableDialogService _traceableDialogService;

        #region Properties
        #region Text
        /// <summary>
        /// The display texts below are fetched once, while the instance is being built, by
        /// localization key with an English default, and are never re-read afterwards.
        /// </summary>
        public string TabTitle { get; } = CoLanguageOptions.GetLocalizedText("ttt.SacVersPane", "Versions");
        public string VersionsForText { get; } = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.VersionsFor", "Versions For:");
        public string CategoryText { get; } = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.Category", "Category:");
        public string HeaderVersionText { get; } = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.VersionHeader", "Version");
        public string HeaderCategoryText { get; } = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.CatHeader", "Category");
        public string GeneralTabText { get; } = CoLanguageOptions.GetLocalizedText("ttt.SacVersPane.General", "General");
        public string HistoryTabText { get; } = CoLanguageOptions.GetLocalizedText("ttt.SacVersPane.History", "History");
        public string PropertiesText { get; } = CoLanguageOptions.GetLocalizedText("lbl.Properties", "Properties");
        public string CopyButtonTooltip { get; } = CoLanguageOptions.GetLocalizedText("ttp.SacVersPane.CopyBtn", "Copy Version");
        public string DeleteButtonTooltip { get; } = CoLanguageOptions.GetLocalizedText("ttp.SacVersPane.DeleteBtn", "Delete Version");
        public string UndoButtonTooltip { get; } = CoLanguageOptions.GetLocalizedText("ttp.SacVersPane.UndoBtn", "Undo");
        public string RedoButtonTooltip { get; } = CoLanguageOptions.GetLocalizedText("ttp.SacVersPane.RedoBtn", "Redo");
        public string SaveVersionComboBoxTooltip { get; } = CoLanguageOptions.GetLocalizedText("ttp.SacVersPane.SaveCbx", "Save Version");
        public string ShareVersionComboBoxTooltip { get; } = CoLanguageOptions.GetLocalizedText("ttp.SacVersPane.ShareCbx", "Share Version");
        public string DiscardEditModeOfPublicVersionTooltip { get; } = CoLanguageOptions.GetLocalizedText("ttp.SacVersPane.RevertChanges", "Revert Changes");
        /// <summary>
        /// Assigned in the constructor rather than by an initializer; like the other get-only
        /// properties it cannot change after construction.
        /// </summary>
        public string ToggleEditModeButtonTooltip { get; }

        #region No Available Text
        /// <summary>
        /// The two candidates for NoVersionsAvailableText; the SelectedDataProvider setter picks
        /// one of them depending on whether the provider's system info is a SAC system.
        /// </summary>
        private readonly string _versionsNotSupportedText = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.VerNotSupported", "No Versions Supported");
        private readonly string _noVersionsAvailableText = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.NoVerAvailable", "No Versions Available");
        private string _noVersionsAvailableDisplayText;
        public string NoVersionsAvailableText
        {
            get => _noVersionsAvailableDisplayText;
            set => Set(ref _noVersionsAvailableDisplayText, value);
        }

        private string _noHistoryAvailableText = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.NoHistAvailable", "No History Available");
        public string NoHistoryAvailableText
        {
            get => _noHistoryAvailableText;
            set => Set(ref _noHistoryAvailableText, value);
        }

        private string _noPropertiesAvailableText = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.NoPropAvailable", "No Properties Available");
        public string NoPropertiesAvailableText
        {
            get => _noPropertiesAvailableText;
            set => Set(ref _noPropertiesAvailableText, value);
        }
        #endregion
        #endregion

        #region Commands

        private CoCommandProcessor _commandProcessor;
        /// <summary>
        /// Each assignment subscribes CommandDeserializedHandler to the newly assigned processor's
        /// event; that handler is overridden further down with an empty body.
        /// </summary>
        public CoCommandProcessor CommandProcessor
        {
            get => _commandProcessor;
            set
            {
                _commandProcessor = value;
                if (_commandProcessor != null)
                {
                    _commandProcessor.CommandDeserialized += CommandDeserializedHandler;
                }
            }
        }
        public CoCommandContext CommandContext { get; set; }
        #endregion

        #region Commands

        #region SaveComboBoxItemSelectedCommand
        /// <summary>
        /// A new RelayCommand is built on every read. Its parameter is a combo box item: a display
        /// text paired with the command to run on SelectedVersions.
        /// </summary>
        public ICommand SaveComboBoxItemSelectedCommand
        {
            get
            {
                return new RelayCommand<Tuple<string, ICommand>>(ExecuteSaveComboBoxItemSelectedCommand, CanExecuteSaveComboBoxItemSelectedCommand);
            }
        }
        /// <summary>
        /// Returns false for a missing item or a missing inner command; otherwise it defers to the
        /// inner command's CanExecute with the current multi-selection.
        /// </summary>
        private bool CanExecuteSaveComboBoxItemSelectedCommand(Tuple<string, ICommand> saveTuple)
        {
            if (saveTuple == null)
            {
                return false;
            }
            return saveTuple.Item2 != null && saveTuple.Item2.CanExecute(SelectedVersions);
        }

        /// <summary>
        /// Checks CanExecute again before executing, because the selection may have changed since
        /// the combo box last re-queried.
        /// </summary>
        private void ExecuteSaveComboBoxItemSelectedCommand(Tuple<string, ICommand> saveTuple)
        {
            if (saveTuple.Item2.CanExecute(SelectedVersions))
            {
                saveTuple.Item2.Execute(SelectedVersions);
            }
        }
        #endregion

        #region ShareComboBoxItemSelectedCommand
        /// <summary>
        /// Works exactly like SaveComboBoxItemSelectedCommand, but for the items in
        /// ShareComboBoxItems.
        /// </summary>
        public ICommand ShareComboBoxItemSelectedCommand
        {
            get
            {
                return new RelayCommand<Tuple<string, ICommand>>(ExecuteShareComboBoxItemSelectedCommand, CanExecuteShareComboBoxItemSelectedCommand);
            }
        }
        private bool CanExecuteShareComboBoxItemSelectedCommand(Tuple<string, ICommand> shareTuple)
        {
            if (shareTuple == null)
            {
                return false;
            }
            return shareTuple.Item2 != null && shareTuple.Item2.CanExecute(SelectedVersions);
        }

        private void ExecuteShareComboBoxItemSelectedCommand(Tuple<string, ICommand> shareTuple)
        {
            if (shareTuple.Item2.CanExecute(SelectedVersions))
            {
                shareTuple.Item2.Execute(SelectedVersions);
            }
        }
        #endregion

        #region ApplyUndoStateCommand
        /// <summary>
        /// Takes the undo state to move to; VersionUndoCommand and VersionRedoCommand, as well as
        /// the CurrentlyActiveUndoState setter, pass their states through this command.
        /// </summary>
        public ICommand ApplyUndoStateCommand
        {
            get { return new RelayCommand<VersionUndoState>(ExecuteApplyUndoStateCommand, CanExecuteApplyUndoStateCommand); }
        }

        /// <summary>
        /// Does nothing for non-SAC providers. Otherwise it applies the state, rebuilds the history
        /// list from the version's updated undo states and then asks the main command processor to
        /// refresh only the selected data provider, matched by its key string. A failed clone cast
        /// leaves the data unrefreshed.
        /// </summary>
        private async void ExecuteApplyUndoStateCommand(VersionUndoState undoState)
        {
            if (SelectedDataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo)
            {
                await CrSession.Instance.ActiveApplication.SacVersionsManager.ApplyUndoStateOfVersionAsync(SelectedDataProvider, SelectedVersion, undoState);
                UpdateUndoStatesList();
                CrCommandRefreshSingleDp cmd = CommandProcessor.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refreshSingleDp") as CrCommandRefreshSingleDp;
                if (cmd != null)
                {
                    cmd.DpKey = SelectedDataProvider.Key.StringValue;
                    CommandProcessor.CommandManager.MainCommandProcessor.DoExecuteCommand(cmd);
                }
            }

        }

        /// <summary>
        /// Checks run in this order: no applying while UpdateUndoStatesList is rebuilding the list,
        /// a provider and an undoable version must be selected, and the target state must exist and
        /// differ from the current one. Example: clicking the entry already marked IsCurrent
        /// returns false.
        /// </summary>
        private bool CanExecuteApplyUndoStateCommand(VersionUndoState undoState)
        {
            if (_isApplyUndoStateDisabled)
            {
                return false;
            }
            if (SelectedDataProvider == null)
            {
                return false;
            }
            if (SelectedVersion == null || !SelectedVersion.CanUndoRedo)
            {
                return false;
            }
            if (undoState == null)
            {
                return false;
            }
            if (undoState.IsCurrent)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region PublishToExistingVersionCommand
        /// <summary>
        /// Backs the "Save" item of the save combo box.
        /// </summary>
        public ICommand PublishToExistingVersionCommand => new RelayCommand<IList>(ExecutePublishToExistingVersionCommand, CanExecutePublishToExistingVersionCommand);

        /// <summary>
        /// The item list must hold exactly one entry, but the flags are read from SelectedVersion
        /// and not from that entry: it must allow publishing and be private. Public versions can
        /// never be published from.
        /// </summary>
        private bool CanExecutePublishToExistingVersionCommand(IList itemList)
        {
            if (SelectedVersion == null || itemList == null || itemList.Count != 1)
            {
                return false;
            }
            if (!SelectedVersion.CanPublishFrom)
            {
                return false;
            }
            if (SelectedVersion.IsPublic)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Repeats the private-version check because Execute can be called without a prior
        /// CanExecute. After a confirmed dialog it publishes to the target chosen in the dialog,
        /// reloads the version list and then, on the UI dispatcher, runs the refresh-all command so
        /// that every data provider shows the new state.
        /// </summary>
        private void ExecutePublishToExistingVersionCommand(IList itemList)
        {
            if (!(SelectedDataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo ssi))
            {
                return;
            }

            if (SelectedVersion.IsPublic)
            {
                return;
            }

            SacPublishToExistingVersionDialog spd = new SacPublishToExistingVersionDialog();
            SacPublishToExistingVersionDialogViewModel spVm = new SacPublishToExistingVersionDialogViewModel(SelectedVersion, SelectedDataProvider);
            spd.DataContext = spVm;

            // A null result (dialog closed) counts as cancel, just like false.
            bool? dRes = spd.ShowDialog();
            if (!dRes.HasValue || dRes.Value == false)
            {
                return;
            }

            CrSession.Instance.ActiveApplication.SacVersionsManager.PublishPrivateVersionToExistingPublicVersion(SelectedDataProvider, SelectedVersion, spVm.SelectedVersion);
            // The continuation runs on a pool thread, which is why the command clone and execution
            // are wrapped in CurrentDispatcher.Invoke.
            UpdateVersionsListAsync().ConsiderExceptionsWithContinuation().ContinueWith(task =>
            {
                CurrentDispatcher.Invoke(() =>
                {
                    CoCommandBase cCommand = CommandProcessor.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refreshAllDecision");
                    CommandProcessor.CommandManager.MainCommandProcessor.DoExecuteCommand(cCommand);
                });
            });
        }
        #endregion

        #region PublishToNewVersionCommand
        /// <summary>
        /// Backs the "Save As" item of the save combo box; it has the same enabling rules as the
        /// "Save" item.
        /// </summary>
        public ICommand PublishToNewVersionCommand => new RelayCommand<IList>(ExecutePublishToNewVersionCommand, CanExecutePublishToNewVersionCommand);

        private bool CanExecutePublishToNewVersionCommand(IList itemList)
        {
            if (SelectedVersion == null || itemList == null || itemList.Count != 1)
            {
                return false;
            }
            if (!SelectedVersion.CanPublishFrom)
            {
                return false;
            }
            if (SelectedVersion.IsPublic)
            {
                return false;
            }

            return true;
        }
        private void ExecutePublishToNewVersionCommand(IList itemList)
        {
            if (!(SelectedDataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo ssi))
            {
                return;
            }

            if (SelectedVersion.IsPublic)
            {
                return;
            }

            // Reuses the copy-version dialog view, bound to a publish-specific view model seeded
            // with the source version.
            SacCopyVersionDialog dCopyVersion = new SacCopyVersionDialog();
            SacPublishToNewVersionDialogViewModel dVm
                = new SacPublishToNewVersionDialogViewModel(SelectedVersion);

            dCopyVersion.DataContext = dVm;
            bool? dRes = dCopyVersion.ShowDialog();

            if (!dRes.HasValue || dRes.Value == false)
            {
                return;
            }

            // The chosen category is read through .Value, so the dialog's SelectedCategory is a
            // nullable here, unlike in the copy dialog.
            CrSession.Instance.ActiveApplication.SacVersionsManager.PublishPrivateVersionToNewPublicVersion(SelectedDataProvider, SelectedVersion, dVm.VersionDescriptionText, dVm.SelectedCategory.Value);
            UpdateVersionsListAsync().ConsiderExceptionsWithContinuation().ContinueWith(task =>
            {
                CurrentDispatcher.Invoke(() =>
                {
                    CoCommandBase cCommand = CommandProcessor.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refreshAllDecision");
                    CommandProcessor.CommandManager.MainCommandProcessor.DoExecuteCommand(cCommand);
                });
            });
        }
        #endregion

        #region ToggleEditModeCommand
        /// <summary>
        /// Starts or ends public edit mode for every version in the passed list.
        /// </summary>
        public ICommand ToggleEditModeCommand => new RelayCommand<IList>(ExecuteToggleEditModeCommandAsync, CanExecuteToggleEditModeCommand);

        /// <summary>
        /// Enabled only when every listed version is public and all of them share the same
        /// edit-mode flag. Example: {A in edit mode, B in edit mode} is true, {A in edit mode, B
        /// not} is false, and an empty list is true because the loop never rejects.
        /// </summary>
        private bool CanExecuteToggleEditModeCommand(IList itemList)
        {
            if (SelectedVersion == null || itemList == null)
            {
                return false;
            }

            // Holds the edit-mode flag of the first version; every later version is compared
            // against it.
            bool? isInPublicEditModeValue = null;

            foreach (CrModelVersion version in itemList)
            {
                if (version.IsPublic == false)
                {
                    return false;
                }
                if (isInPublicEditModeValue == null)
                {
                    isInPublicEditModeValue = version.IsInPublicEditMode;
                }
                else
                {
                    if (isInPublicEditModeValue != version.IsInPublicEditMode)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Versions already in edit mode have their edit mode discarded and the rest start it, all
        /// running concurrently. Only when at least one was started is the full version information
        /// re-read for every listed version. The provider refresh is issued before those reads are
        /// awaited, so the grid updates while the reads are still running.
        /// </summary>
        private async void ExecuteToggleEditModeCommandAsync(IList itemList)
        {
            if (!(SelectedDataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo))
            {
                return;
            }

            List<Task> startStopTasks = new List<Task>();

            bool actionNeeded = false;

            foreach (CrModelVersion version in itemList)
            {
                if (version.IsInPublicEditMode)
                {
                    startStopTasks.Add(CrSession.Instance.ActiveApplication.SacVersionsManager.DiscardEditModeOfPublicVersionAsync(SelectedDataProvider, version));
                }
                else
                {
                    actionNeeded = true;
                    startStopTasks.Add(CrSession.Instance.ActiveApplication.SacVersionsManager.StartEditModeOfPublicVersionAsync(SelectedDataProvider, version));
                }
            }

            // Every start and discard has to finish before the information is re-read or the
            // provider refreshed; otherwise the refresh could show the old mode.
            await Task.WhenAll(startStopTasks);

            List<Task> updateTasks = new List<Task>();
            if (actionNeeded)
            {
                foreach (CrModelVersion version in itemList)
                {
                    updateTasks.Add(CrSession.Instance.ActiveApplication.SacVersionsManager.UpdateAllInformationOfVersionAsync(SelectedDataProvider, version));
                }
            }
            CrCommandRefreshSingleDp cmd = CommandProcessor.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refreshSingleDp") as CrCommandRefreshSingleDp;
            if (cmd == null)
            {
                return;
            }
            cmd.DpKey = SelectedDataProvider.Key.StringValue;
            CommandProcessor.CommandManager.MainCommandProcessor.DoExecuteCommand(cmd);
            if (actionNeeded && updateTasks.Count > 0)
            {
                // The reads were started above, so this only waits for them. ConfigureAwait(false)
                // means nothing after this point may touch UI state.
                await Task.WhenAll(updateTasks).ConfigureAwait(false);
            }
        }
        #endregion

        #region CopyCommand
        /// <summary>
        /// Copies a single version into a new one with a description and category chosen in a
        /// dialog.
        /// </summary>
        public ICommand CopyCommand => new RelayCommand<IList>(ExecuteCopyCommand, CanExecuteCopyCommand);

        private bool CanExecuteCopyCommand(IList itemList)
        {
            if (SelectedVersion == null || itemList == null || itemList.Count != 1)
            {
                return false;
            }

            // Unlike the publish commands, this reads the flag from the list entry itself, and the
            // entry has to be a CrModelVersion.
            return itemList[0] is CrModelVersion version && version.CanGetCopied;
        }

        private void ExecuteCopyCommand(IList itemList)
        {
            SacCopyVersionDialog dCopyVersion = new SacCopyVersionDialog();
            SacCopyVersionDialogViewModel dVm = new SacCopyVersionDialogViewModel();
            dCopyVersion.DataContext = dVm;

            // Pre-selects the source version's category in the dialog, but only when the dialog
            // offers that category.
            if (dVm.AvailableCategories.Contains(SelectedVersion.Category))
            {
                dVm.SelectedCategory = SelectedVersion.Category;
            }

            bool? dRes = dCopyVersion.ShowDialog();
            if (!dRes.HasValue || dRes.Value == false)
            {
                return;
            }

            // The provider type is checked only after the dialog, so for a non-SAC provider a
            // confirmed dialog does nothing.
            if (!(SelectedDataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo ssi))
            {
                return;
            }

            CrSession.Instance.ActiveApplication.SacVersionsManager.CopyVersion(SelectedDataProvider, SelectedVersion, dVm.VersionDescriptionText, dVm.SelectedCategory);
            UpdateVersionsListAsync().ConsiderExceptionsWithContinuation().ContinueWith(task =>
            {
                CurrentDispatcher.Invoke(() =>
                {
                    CoCommandBase cCommand = CommandProcessor.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refreshAllDecision");
                    CommandProcessor.CommandManager.MainCommandProcessor.DoExecuteCommand(cCommand);
                });
            });
        }
        #endregion

        #region DeleteCommand
        /// <summary>
        /// Deletes every selected version after a yes/no confirmation.
        /// </summary>
        public ICommand DeleteCommand => new RelayCommand<IList>(ExecuteDeleteCommand, CanExecuteDeleteCommand);

        /// <summary>
        /// All listed versions must be deletable; one entry that cannot be deleted disables the
        /// whole command.
        /// </summary>
        private bool CanExecuteDeleteCommand(IList itemList)
        {
            if (SelectedVersion == null || itemList == null || itemList.Count == 0)
            {
                return false;
            }
            return itemList.Cast<CrModelVersion>().All(version => version.CanGetDeleted);
        }

        private void ExecuteDeleteCommand(IList itemList)
        {
            if (!(SelectedDataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo))
            {
                return;
            }

            // Filters again by CanGetDeleted so that a direct Execute call never passes an
            // undeletable version to the manager.
            List<CrModelVersion> deleteVersions = itemList.Cast<CrModelVersion>().Where(version => version.CanGetDeleted).ToList();

            if (deleteVersions.Count < 1)
            {
                return;
            }

            using (WarningDialog dw = new WarningDialog())
            {
                WarningDialogModel wd = new WarningDialogModel(false);
                wd.Title = CoLanguageOptions.GetLocalizedText("ttt.Analysis", "Analysis");

                // With one version the prompt names it. With several, each gets its own line.
                // Example: a public "Plan" and a private "Draft" give a blank line, then "  -
                // Plan (Public Version)" and "  -  Draft (Private Version)", filled into the {0}
                // placeholder of the multi-delete text.
                if (deleteVersions.Count == 1)
                {
                    string versionName = deleteVersions[0].Description;
                    wd.WarningText = CoLanguageOptions.GetLocalizedText("lbl.SacDelVerDiag.DeleteSingle", "Do you want to delete version \"{0}\"?", versionName);
                }
                else
                {
                    string versionList = Environment.NewLine;
                    foreach (CrModelVersion version in deleteVersions)
                    {
                        versionList += Environment.NewLine;
                        string modifier = version.IsPublic
                            ? CoLanguageOptions.GetLocalizedText("lbl.Sac.Versions.Type.PublicVer", "Public Version")
                            : CoLanguageOptions.GetLocalizedText("lbl.Sac.Versions.Type.PrivateVer", "Private Version");
                        versionList += "  -  " + version.Description + " (" + modifier + ")";
                    }
                    wd.WarningText = CoLanguageOptions.GetLocalizedText("lbl.SacDelVerDiag.DeleteMulti", "Do you want to delete the following versions?{0}", versionList);
                }

                wd.LeftButtonText = CoLanguageOptions.GetLocalizedText("btn.Yes", "Yes");
                wd.RightButtonText = CoLanguageOptions.GetLocalizedText("btn.No", "No");
                dw.DataContext = wd;
                bool? dwRes = dw.ShowDialog();
                if (!dwRes.HasValue || dwRes.Value == false)
                {
                    return;
                }
            }

            // Runs only after a Yes; No or closing the dialog returns inside the using block,
            // which still disposes the dialog.
            CrSession.Instance.ActiveApplication.SacVersionsManager.DeleteVersions(SelectedDataProvider, deleteVersions);
            UpdateVersionsListAsync().ConsiderExceptionsWithContinuation().ContinueWith(task =>
            {
                CurrentDispatcher.Invoke(() =>
                {
                    CoCommandBase cCommand = CommandProcessor.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refreshAllDecision");
                    CommandProcessor.CommandManager.MainCommandProcessor.DoExecuteCommand(cCommand);
                });
            });
        }
        #endregion

        #region VersionUndoCommand
        /// <summary>
        /// Steps one entry back in the selected version's undo history by delegating to
        /// ApplyUndoStateCommand.
        /// </summary>
        public ICommand VersionUndoCommand => new RelayCommand<IList>(ExecuteVersionUndoCommand, CanExecuteVersionUndoCommand);

        private bool CanExecuteVersionUndoCommand(IList itemList)
        {
            if (SelectedVersion == null || itemList == null || itemList.Count != 1)
            {
                return false;
            }
            if (!SelectedVersion.CanUndoRedo)
            {
                return false;
            }
            // Delegating to ApplyUndoStateCommand.CanExecute also applies its rules, so the step
            // is blocked while the history list is rebuilding or when there is no previous state.
            VersionUndoState prevState = SelectedVersion?.GetPreviousUndoState();
            return ApplyUndoStateCommand.CanExecute(prevState);
        }

        private void ExecuteVersionUndoCommand(IList itemList)
        {
            ApplyUndoStateCommand.Execute(SelectedVersion.GetPreviousUndoState());
        }
        #endregion

        #region VersionRedoCommand
        /// <summary>
        /// Steps one entry forward in the undo history; the structure mirrors VersionUndoCommand,
        /// using GetNextUndoState.
        /// </summary>
        public ICommand VersionRedoCommand => new RelayCommand<IList>(ExecuteVersionRedoCommand, CanExecuteVersionRedoCommand);

        private bool CanExecuteVersionRedoCommand(IList itemList)
        {
            if (SelectedVersion == null || itemList == null || itemList.Count != 1)
            {
                return false;
            }
            if (!SelectedVersion.CanUndoRedo)
            {
                return false;
            }
            VersionUndoState nextState = SelectedVersion?.GetNextUndoState();
            return ApplyUndoStateCommand.CanExecute(nextState);
        }

        private void ExecuteVersionRedoCommand(IList itemList)
        {
            ApplyUndoStateCommand.Execute(SelectedVersion.GetNextUndoState());
        }
        #endregion

        #region DiscardEditModeOfPublicVersionCommand
        
        /// <summary>
        /// Leaves public edit mode without keeping the edits.
        /// </summary>
        public ICommand DiscardEditModeOfPublicVersionCommand => new RelayCommand<IList>(ExecuteDiscardEditModeOfPublicVersionCommandAsync, CanExecuteDiscardEditModeOfPublicVersionCommand);

        /// <summary>
        /// Every listed version must be public and currently in edit mode. An empty list passes,
        /// because the loop never rejects.
        /// </summary>
        private bool CanExecuteDiscardEditModeOfPublicVersionCommand(IList itemList)
        {
            if (SelectedVersion == null || itemList == null)
            {
                return false;
            }

            foreach (CrModelVersion version in itemList)
            {
                if (version.IsPublic == false)
                {
                    return false;
                }

                if (version.IsInPublicEditMode == false)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Only versions still in edit mode get a discard task. Once all of them finish, the
        /// selected provider is refreshed through the refreshSingleDp command.
        /// </summary>
        private async void ExecuteDiscardEditModeOfPublicVersionCommandAsync(IList itemList)
        {
            List<Task> discardEditModeTasks = new List<Task>();
            foreach (CrModelVersion version in itemList)
            {
                if (version.IsInPublicEditMode)
                {
                    discardEditModeTasks.Add(CrSession.Instance.ActiveApplication.SacVersionsManager.DiscardEditModeOfPublicVersionAsync(SelectedDataProvider, version));
                }
            }

            await Task.WhenAll(discardEditModeTasks);

            CrCommandRefreshSingleDp cmd = CommandProcessor.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refreshSingleDp") as CrCommandRefreshSingleDp;
            if (cmd != null)
            {
                cmd.DpKey = SelectedDataProvider.Key.StringValue;
                CommandProcessor.CommandManager.MainCommandProcessor.DoExecuteCommand(cmd);
            }
        }
        #endregion

        #region ShareVersionReadOnlyCommand
        /// <summary>
        /// Opens the user picker and grants read-only access to the chosen users on every listed
        /// version.
        /// </summary>
        public ICommand ShareVersionReadOnlyCommand => new RelayCommand<IList<CrModelVersion>>(ExecuteShareVersionReadOnlyCommand, CanExecuteShareVersionReadOnlyCommand);

        private bool CanExecuteShareVersionReadOnlyCommand(IList<CrModelVersion> itemList)
        {
            if (SelectedVersion == null || itemList == null || itemList.Count == 0)
            {
                return false;
            }

            // Every listed version must be shareable; an empty list is rejected by the check
            // above.
            return itemList.All(version => version.CanGetShared);
        }

        private async void ExecuteShareVersionReadOnlyCommand(IList<CrModelVersion> itemList)
        {
            // The dialog is pre-filled with the current read grantees only when a single version
            // is selected; for several versions it starts empty.
            List<string> currentUserIdSelection = GetUserIdsForUserSharingPreselection(itemList, GranteePrivilege.READ);
            string versionName = null;
            if (itemList.Count == 1)
            {
                versionName = itemList[0].Description;
            }
            List<User> selectedUsersForSharing;
            // The true flag opens the user dialog in read-only mode. Cancelling the dialog leaves
            // sharing unchanged.
            if (!SelectUsersForSharing(currentUserIdSelection, out selectedUsersForSharing, true, versionName))
            {
                return;
            }
            
            await ShareVersionWithUsers(itemList, selectedUsersForSharing, GranteePrivilege.READ);
        }
        #endregion

        
        /// <summary>
        /// Makes each version's grantees at the given privilege equal the chosen users. Example:
        /// current READ grantees {A, B} and chosen {B, C} share with C and unshare A; grantees
        /// holding the other privilege are left alone. Shares, then unshares, then cache refreshes
        /// each run concurrently across versions, and each phase completes before the next starts.
        /// Failed phases post an error message; an exception is logged and returns false.
        /// </summary>
        private async Task<bool> ShareVersionWithUsers([NotNull] IList<CrModelVersion> itemList, [NotNull] List<User> usersList, GranteePrivilege privilege)
        {
            // Puts the "Currently updating..." row into the properties list before anything else,
            // so it shows even though the null checks after it can throw.
            SetSharingInformationTextToUpdating();
            if (itemList == null)
            {
                throw new ArgumentNullException(nameof(itemList));
            }
            if (usersList == null)
            {
                throw new ArgumentNullException(nameof(usersList));
            }

            // Captured once, so every task in this call targets the same provider even if the
            // selection changes during the awaits.
            ICrDataProvider dataProvider = SelectedDataProvider;
            bool retVal;
            List<Task<bool>> shareTasksList = new List<Task<bool>>();
            List<Task<bool>> cleanTasksList = new List<Task<bool>>();
            VersionsManager manager = EaSession.Instance.ActiveWbApplication.SacVersionsManager;
            try
            {
                foreach (CrModelVersion crModelVersion in itemList)
                {
                    // Only grantees at the requested privilege count as current; this keeps a
                    // read-write grant from being removed while the read-only list is edited.
                    List<string> currentGrantees = new List<string>();
                    foreach (SharingGrantee grantee in crModelVersion.SharingGrantees)
                    {
                        if (grantee.Privilege == privilege)
                        {
                            currentGrantees.Add(grantee.Grantee);
                        }
                    }

                    List<string> toBeShared = new List<string>();
                    foreach (User user in usersList)
                    {
                        if (!currentGrantees.Contains(user.Id))
                        {
                            toBeShared.Add(user.Id);
                        }
                    }

                    // Share to selected users
                    shareTasksList.Add(manager.ShareVersionWithUsersAsync(dataProvider, crModelVersion, toBeShared, privilege));

                    // Unshare from users who are no longer selected
                    List<string> selectedUserIds = new List<string>();
                    foreach (User user in usersList)
                    {
                        selectedUserIds.Add(user.Id);
                    }
                    List<string> toBeUnshared = new List<string>();
                    foreach (string granteeId in currentGrantees)
                    {
                        if (!selectedUserIds.Contains(granteeId))
                        {
                            toBeUnshared.Add(granteeId);
                        }
                    }

                    cleanTasksList.Add(manager.UnshareVersionWithUsersAsync(dataProvider, crModelVersion, toBeUnshared));
                }

                // ConfigureAwait(false) lets the rest of the method continue off the UI thread;
                // the Messenger calls below are the only UI-facing work that follows.
                Task<bool[]> shareTasksListAll = Task.WhenAll(shareTasksList);
                await shareTasksListAll.ConfigureAwait(false);
                bool allShareringOk = shareTasksListAll.Result.All(r => r);

                Task<bool[]> cleanTasksListAll = Task.WhenAll(cleanTasksList);
                await cleanTasksListAll.ConfigureAwait(false);
                bool allCleaningOk = cleanTasksListAll.Result.All(r => r);

                // Re-reads the grantees from the server so the cached version reflects the change;
                // the grantees-updated event then rebuilds the "Shared with" row.
                List<Task<bool>> refreshlCacheTasksList = itemList.Select(version => manager.UpdateSharingGranteesOfVersionAsync(dataProvider, version)).ToList();
                Task<bool[]> refreshlCacheTasksListAll = Task.WhenAll(refreshlCacheTasksList);
                await refreshlCacheTasksListAll.ConfigureAwait(false);
                bool allRefreshlCacheOk = refreshlCacheTasksListAll.Result.All(r => r);

                // Starts out true, and each failed phase clears it and posts its own localized
                // error. More than one message can appear.
                retVal = true;
                if (!allShareringOk)
                {
                    retVal = false;
                    string message = CoLanguageOptions.GetLocalizedText("msg.sac.sharefail", "Sharing of at least one version failed");
                    var msg = new CoMessengerConfig(CoeMessageType.Error, message);
                    CrSession.Instance.Messenger.Add(msg, null);
                }
                if (!allCleaningOk)
                {
                    retVal = false;
                    string message = CoLanguageOptions.GetLocalizedText("msg.sac.cleanfail", "Remove sharing of at least one version failed");
                    var msg = new CoMessengerConfig(CoeMessageType.Error, message);
                    CrSession.Instance.Messenger.Add(msg, null);
                }
                if (!allRefreshlCacheOk)
                {
                    retVal = false;
                    string message = CoLanguageOptions.GetLocalizedText("msg.sac.refcache", "Refreshing the cache failed for at least one version");
                    var msg = new CoMessengerConfig(CoeMessageType.Error, message);
                    CrSession.Instance.Messenger.Add(msg, null);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Error, null);
                retVal = false;
            }
            return retVal;
        }

        #region ShareVersionReadWriteCommand
        /// <summary>
        /// Same flow as ShareVersionReadOnlyCommand, but with the READ_WRITE privilege and the user
        /// dialog not in read-only mode.
        /// </summary>
        public ICommand ShareVersionReadWriteCommand => new RelayCommand<IList<CrModelVersion>>(ExecuteShareVersionReadWriteCommand, CanExecuteShareVersionReadWriteCommand);

        private bool CanExecuteShareVersionReadWriteCommand(IList<CrModelVersion> itemList)
        {
            if (SelectedVersion == null || itemList == null || itemList.Count == 0)
            {
                return false;
            }

            return itemList.All(version => version.CanGetShared);
        }

        private async void ExecuteShareVersionReadWriteCommand(IList<CrModelVersion> itemList)
        {
            List<string> currentUserIdSelection = GetUserIdsForUserSharingPreselection(itemList, GranteePrivilege.READ_WRITE);
            string versionName = null;
            if (itemList.Count == 1)
            {
                versionName = itemList[0].Description;
            }
            List<User> selectedUsersForSharing;
            if (!SelectUsersForSharing(currentUserIdSelection, out selectedUsersForSharing, false, versionName))
            {
                return;
            }

            await ShareVersionWithUsers(itemList, selectedUsersForSharing, GranteePrivilege.READ_WRITE);
        }
        #endregion

        /// <summary>
        /// The out list is always assigned and is empty when the dialog is cancelled. On OK it
        /// holds every user whose row is checked, so unchecking a pre-selected user removes that
        /// user in ShareVersionWithUsers.
        /// </summary>
        private bool SelectUsersForSharing(List<string> userPreselection, out List<User> selectedUsers, bool readOnly, string versionName = null)
        {
            selectedUsers = new List<User>();
            using (SacUserSelectionDialog d = new SacUserSelectionDialog())
            {
                SacUserSelectionDialogViewModel vm = new SacUserSelectionDialogViewModel(SelectedDataProvider, userPreselection, readOnly, versionName);
                d.DataContext = vm;

                bool? dwRes = d.ShowDialog();
                if (!dwRes.HasValue || dwRes.Value == false)
                {
                    return false;
                }

                foreach (SacUserSelectionGranteeViewModel user in vm.AvailableUsers)
                {
                    if (user.IsChecked)
                    {
                        selectedUsers.Add(user.User);
                    }
                }
                return true;
            }

        }

        /// <summary>
        /// Pre-selection is only meaningful for exactly one version. With several versions that
        /// have different grantees, no common pre-selection is derived.
        /// </summary>
        private static List<string> GetUserIdsForUserSharingPreselection(IList<CrModelVersion> versions, GranteePrivilege privilege)
        {
            if (versions.Count == 1)
            {
                return GetCurrentSharingGranteeIdsForPrivilege(versions[0], privilege);
            }
            return new List<string>();
        }

        /// <summary>
        /// Returns the grantee ids that hold exactly the given privilege. A null or empty grantee
        /// list gives an empty list.
        /// </summary>
        private static List<string> GetCurrentSharingGranteeIdsForPrivilege(CrModelVersion version, GranteePrivilege privilege)
        {
            List<string> retVal = new List<string>();
            if (version.SharingGrantees != null && version.SharingGrantees.Count > 0)
            {
                foreach (SharingGrantee grantee in version.SharingGrantees)
                {
                    if (grantee.Privilege == privilege)
                    {
                        retVal.Add(grantee.Grantee);
                    }
                }
            }

            return retVal;
        }

        #region UnshareVersionCommand
        /// <summary>
        /// Removes all sharing from every listed version.
        /// </summary>
        public ICommand UnshareVersionCommand => new RelayCommand<IList<CrModelVersion>>(ExecuteUnshareVersionCommand, CanExecuteUnshareVersionCommand);

        private bool CanExecuteUnshareVersionCommand(IList<CrModelVersion> itemList)
        {
            if (SelectedVersion == null || itemList == null)
            {
                return false;
            }

            // All entries must be shareable. Unlike the share commands an empty list is not
            // rejected here, because All is true on an empty sequence.
            return itemList.All(version => version.CanGetShared);
        }

        /// <summary>
        /// Grantees are not refreshed here; the "Currently updating..." row stays until a
        /// grantees-updated event rebuilds the row.
        /// </summary>
        private async void ExecuteUnshareVersionCommand(IList<CrModelVersion> itemList)
        {
            SetSharingInformationTextToUpdating();
            VersionsManager manager = EaSession.Instance.ActiveWbApplication.SacVersionsManager;
            await Task.WhenAll(itemList.Select(version => manager.UnshareVersionWithAllUsersAsync(SelectedDataProvider, version)).ToList());
        }
        #endregion
        #endregion

        #region EventArgs
        /// <summary>
        /// The dispatcher of the thread that constructed the instance. Every method that touches
        /// bound collections compares against its thread and re-invokes itself there.
        /// </summary>
        public Dispatcher CurrentDispatcher { get; }

        #endregion

        /// <summary>
        /// True when at least one save item's command can run on the current multi-selection. The
        /// SelectedVersion and SelectedVersions setters, and changes to the SelectedVersions
        /// collection, raise change notification for it.
        /// </summary>
        public bool IsSaveComboBoxEnabled
        {
            get
            {
                // check for enabling in PublishToExistingVersionCommand
                // check for enabling in PublishToNewVersionCommand
                foreach (Tuple<string, ICommand> item in SaveComboBoxItems)
                {
                    if (item.Item2 != null && item.Item2.CanExecute(SelectedVersions))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same rule as IsSaveComboBoxEnabled, applied to the share items.
        /// </summary>
        public bool IsShareComboBoxEnabled
        {
            get
            {
                foreach (Tuple<string, ICommand> item in ShareComboBoxItems)
                {
                    if (item.Item2 != null && item.Item2.CanExecute(SelectedVersions))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the general-tab rows for SelectedVersion as (label, value) pairs. Clearing the
        /// list first means a null selection leaves it empty. The "Shared with" row is added last,
        /// and RemoveVersionPropertyTuple relies on that position.
        /// </summary>
        private void UpdateSelectedVersionProperties()
        {
            if (SelectedVersionProperties == null)
            {
                SelectedVersionProperties = new ObservableCollection<Tuple<string, string>>();
            }

            SelectedVersionProperties.Clear();

            if (SelectedVersion == null)
            {
                return;
            }

            SelectedVersionProperties.Add(new Tuple<string, string>(CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.Name", "Name"), SelectedVersion.Description));
            // The category enum is turned into display text by calling the converter directly,
            // outside any binding, so the remaining converter arguments are passed as null.
            SelectedVersionProperties.Add(new Tuple<string, string>(CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.CatHeader", "Category"), (string)(new SacVersionCategoryToStringConverter().Convert(SelectedVersion.Category, null, null, null))));

            string privateOrPublicVersion = SelectedVersion.IsPublic
                    ? CoLanguageOptions.GetLocalizedText("lbl.Sac.Versions.Type.Public", "Public")
                    : CoLanguageOptions.GetLocalizedText("lbl.Sac.Versions.Type.Private", "Private");
            SelectedVersionProperties.Add(new Tuple<string, string>(CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.Type", "Type"),
                privateOrPublicVersion));

            // The time label depends on the type. A public version in edit mode shows it as the
            // time edit mode was set, a private version shows it as its creation time, and a
            // public version not in edit mode gets no time row.
            if (SelectedVersion.CreationTime != null)
            {
                string createTimeValueText = SelectedVersion.CreationTime.Value.ToLongDateString() + " " + SelectedVersion.CreationTime.Value.ToLongTimeString();
                if (SelectedVersion.IsPublic && SelectedVersion.IsInPublicEditMode)
                {
                    SelectedVersionProperties.Add(new Tuple<string, string>(CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.EditCreatedAt", "Set to Edit Mode"), createTimeValueText));
                }
                else if (!SelectedVersion.IsPublic)
                {
                    SelectedVersionProperties.Add(new Tuple<string, string>(CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.CreatedAt", "Created"), createTimeValueText));
                }
            }

            // For a version shared with the current user, the owner (when known) and the granted
            // access are shown. CanPlanning decides between "Read and Write" and "Read Only".
            if (SelectedVersion.IsShared)
            {
                if (!string.IsNullOrEmpty(SelectedVersion.Owner))
                {
                    SelectedVersionProperties.Add(new Tuple<string, string>(CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.Owner", "Owner"), SelectedVersion.Owner));
                }
                string readOnly = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.ReadOnly", "Read Only");
                string readAndWrite = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.ReadAndWrite", "Read and Write");
                SelectedVersionProperties.Add(new Tuple<string, string>(CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.SharedWithMe", "Shared with me"),
                SelectedVersion.CanPlanning ? readAndWrite : readOnly));
            }
            else if (SelectedVersion.CanGetShared)
            {
                // Download sharing grantee information from server if not shared...
                UpdateSharingGranteesInformation();
            }
        }

        /// <summary>
        /// Replaces the trailing "Shared with" row with one built from the cached grantees. Each
        /// grantee gets its own line. Example: U1 with READ and U2 with READ_WRITE give "U1 (Read
        /// Only)" and "U2 (Read and Write)". Any privilege other than READ_WRITE is shown as
        /// read-only. Without grantees no row is added.
        /// </summary>
        private void UpdateSharingGranteesInformation()
        {
            if (!Thread.CurrentThread.Equals(CurrentDispatcher.Thread))
            {
                CurrentDispatcher.Invoke(UpdateSharingGranteesInformation);
                return;
            }

            string titleText = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.SharedWith", "Shared with");

            // Removing first keeps at most one "Shared with" row however often grantee events
            // arrive.
            RemoveVersionPropertyTuple(titleText);

            if (SelectedVersion.SharingGrantees != null && SelectedVersion.SharingGrantees.Count > 0)
            {
                string readOnly = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.ReadOnly", "Read Only");
                string readAndWrite = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.ReadAndWrite", "Read and Write");

                string sharingText = string.Empty;
                foreach (SharingGrantee sharingGrantee in SelectedVersion.SharingGrantees)
                {
                    if (!string.IsNullOrEmpty(sharingText))
                    {
                        sharingText += Environment.NewLine;
                    }
                    sharingText += sharingGrantee.Grantee + " (" + ((sharingGrantee.Privilege == GranteePrivilege.READ_WRITE) ? readAndWrite : readOnly) + ")";
                }

                SelectedVersionProperties.Add(new Tuple<string, string>(titleText, sharingText));
            }
        }
        /// <summary>
        /// Replaces the trailing "Shared with" row with a "Currently updating..." placeholder until
        /// new grantee data arrives.
        /// </summary>
        private void SetSharingInformationTextToUpdating()
        {
            if (!Thread.CurrentThread.Equals(CurrentDispatcher.Thread))
            {
                CurrentDispatcher.Invoke(UpdateSharingGranteesInformation);
                return;
            }

            string titleText = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.SharedWith", "Shared with");
            
            RemoveVersionPropertyTuple(titleText);

            SelectedVersionProperties
                .Add(new Tuple<string, string>(titleText, CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.CurUpdating", "Currently updating...")));
        }

        /// <summary>
        /// Looks only at the last row, so it removes the "Shared with" row only while that row is
        /// still at the end of the list.
        /// </summary>
        private void RemoveVersionPropertyTuple(string titleText)
        {
            if (!Thread.CurrentThread.Equals(CurrentDispatcher.Thread))
            {
                CurrentDispatcher.Invoke(UpdateSharingGranteesInformation);
                return;
            }

            if (SelectedVersionProperties[SelectedVersionProperties.Count - 1].Item1 == titleText)
            {
                SelectedVersionProperties.RemoveAt(SelectedVersionProperties.Count - 1);
            }
        }

        /// <summary>
        /// Replaced by clearing and re-adding items, never by a new instance, so the default
        /// collection view stays tied to the same collection.
        /// </summary>
        public ObservableCollection<CrModelVersion> Versions
        {
            get => _versions;
            private set => Set(ref _versions, value);
        }
        private ObservableCollection<CrModelVersion> _versions = new ObservableCollection<CrModelVersion>();

        /// <summary>
        /// The grouped, sorted and filtered view the grid binds to; CreateGroupedVersionsView sets
        /// it up.
        /// </summary>
        public ICollectionView GroupedVersionsView
        {
            get => _groupedVersionsView;
            set => Set(ref _groupedVersionsView, value);
        }

        /// <summary>
        /// The entries of the category filter: always All first, followed by each category that at
        /// least one loaded version uses.
        /// </summary>
        public ObservableCollection<CrModelCategories> VersionCategories
        {
            get => _versionCategories;
            private set => Set(ref _versionCategories, value);
        }

        public List<string> RuleTypes { get; set; }

        public ObservableCollection<Tuple<string, string>> SelectedVersionProperties
        {
            get => _selectedVersionProperties;
            set => Set(ref _selectedVersionProperties, value);
        }

        /// <summary>
        /// The history-tab list of the selected version's undo states; only UpdateUndoStatesList
        /// changes it.
        /// </summary>
        public ObservableCollection<VersionUndoState> SelectedVersionUndoStates
        {
            get => _selectedVersionUndoStates;
            set => Set(ref _selectedVersionUndoStates, value);
        }

        public VersionsManager VersionsManager => CrSession.Instance.ActiveApplication.SacVersionsManager;

        public string CopyButtonImageId { get; } = "DESIGNPANE_COPY_RULE";
        public string DeleteButtonImageId { get; } = "PROMPTSDIALOG_DELETE";
        public string ToggleEditModeButtonImageId { get; } = "General_Edit_PNG";
        public string NoResultImageId { get; set; } = "SELECTOR_NOMEMBERS";
        public string PropertiesImageId { get; } = "NavigationPane_Properties";
        public string ShareButtonImageId { get; } = "VERSIONSPANE_Share";
        public string RedoButtonImageId { get; } = "RIBBON_FORWARD";
        public string UndoButtonImageId { get; } = "RIBBON_BACK";
        public string SaveButtonImageId { get; } = "RIBBON_SAVE_VIEW";
        public string DiscardEditModeOfPublicVersionImageId { get; } = "GENERAL_REVERT";
        public bool NoResult
        {
            get => _noResult;
            set => Set(ref _noResult, value);
        }

        public string IconFontFamily { get; set; }

        /// <summary>
        /// A changed provider switches the empty-list text between "not supported" and "no
        /// versions", then starts reloading the version list without awaiting it.
        /// </summary>
        public ICrDataProvider SelectedDataProvider
        {
            get => _selectedDataProvider;
            set
            {
                if (Set(ref _selectedDataProvider, value))
                {
                    if (!(value?.DataSourceInfo?.SystemInfo is ISacSystemInfo))
                    {
                        NoVersionsAvailableText = _versionsNotSupportedText;
                    }
                    else
                    {
                        NoVersionsAvailableText = _noVersionsAvailableText;
                    }

                    UpdateVersionsListAsync();
                }
            }
        }

        public ObservableCollection<ICrDataProvider> DataProviders
        {
            get => _dataProviders;
            set => Set(ref _dataProviders, value);
        }

        /// <summary>
        /// Refreshing the view re-runs FilterVersions on every version for the new category.
        /// </summary>
        public CrModelCategories SelectedVersionCategory
        {
            get => _selectedVersionCategory;
            set
            {
                if (Set(ref _selectedVersionCategory, value))
                {
                    GroupedVersionsView?.Refresh();
                }
            }
        }

        /// <summary>
        /// A changed selection rebuilds the property rows and undo history, and makes the combo
        /// boxes re-query their enabled state.
        /// </summary>
        public CrModelVersion SelectedVersion
        {
            get => _selectedVersion;
            set
            {
                if (Set(ref _selectedVersion, value))
                {
                    UpdateSelectedVersionProperties();
                    UpdateUndoStatesList();
                    RaisePropertyChanged("IsSaveComboBoxEnabled");
                    RaisePropertyChanged("IsShareComboBoxEnabled");
                }
            }
        }

        /// <summary>
        /// Assigning a new collection notifies here. Adding or removing items notifies through the
        /// CollectionChanged handler that the constructor attaches.
        /// </summary>
        public ObservableCollection<CrModelVersion> SelectedVersions
        {
            get => _selectedVersions;
            set
            {
                if (Set(ref _selectedVersions, value))
                {
                    RaisePropertyChanged("IsSaveComboBoxEnabled");
                    RaisePropertyChanged("IsShareComboBoxEnabled");
                }
            }
        }

        public ObservableCollection<Tuple<string, ICommand>> SaveComboBoxItems
        {
            get => _saveComboBoxItems;
            private set => Set(ref _saveComboBoxItems, value);
        }
        public ObservableCollection<Tuple<string, ICommand>> ShareComboBoxItems
        {
            get => _shareComboBoxItems;
            private set => Set(ref _shareComboBoxItems, value);
        }
        #endregion

        private bool _isHistoryTabSelected;
        public bool IsHistoryTabSelected
        {
            get => _isHistoryTabSelected;
            set => Set(ref _isHistoryTabSelected, value);
        }

        /// <summary>
        /// Bound to the history list's current entry. When the user picks an entry and
        /// ApplyUndoStateCommand allows it, the setter applies that state immediately.
        /// </summary>
        private VersionUndoState _currentlyActiveUndoState;
        public VersionUndoState CurrentlyActiveUndoState
        {
            get => _currentlyActiveUndoState;
            set
            {
                // UpdateUndoStatesList assigns this property while _isApplyUndoStateDisabled is
                // set, so CanExecuteApplyUndoStateCommand returns false and restoring the current
                // entry applies nothing.
                if (Set(ref _currentlyActiveUndoState, value) && CanExecuteApplyUndoStateCommand(value))
                {
                    ExecuteApplyUndoStateCommand(value);
                }
            }
        }

        /// <summary>
        /// Set by UpdateUndoStatesList while it rebuilds the history list; while true, no undo
        /// state can be applied.
        /// </summary>
        private bool _isApplyUndoStateDisabled = false;

        /// <summary>
        /// The in-flight version fetch: the provider it is for, its task and the source that
        /// cancels it. A non-null value means a fetch is running; the value is cleared when the
        /// fetch ends normally.
        /// </summary>
        private Tuple<ICrDataProvider, Task, CancellationTokenSource> _currentGetVersionListTask;

        private ObservableCollection<CrModelVersion> _selectedVersions;
        private ObservableCollection<Tuple<string, ICommand>> _saveComboBoxItems;
        private ObservableCollection<Tuple<string, ICommand>> _shareComboBoxItems;

        private ICollectionView _groupedVersionsView;
        private ObservableCollection<CrModelCategories> _versionCategories;

        private readonly BoolToStringConverter _boolToStringConverter = new BoolToStringConverter();
        
        /// <summary>
        /// Captures the constructing thread's dispatcher before anything can raise cross-thread
        /// events, then selects the first data provider, which starts loading its versions. When no
        /// workbook application is active, only the combo box items are created.
        /// </summary>
        public SacVersionsPaneViewModel() 
        {
            DataProviders = new ObservableCollection<ICrDataProvider>();
            SelectedVersions = new ObservableCollection<CrModelVersion>();
            SelectedVersions.CollectionChanged += SelectedVersions_CollectionChanged;
            CurrentDispatcher = Dispatcher.CurrentDispatcher;

            // PropertiesText is get-only, but a get-only auto-property can still be reassigned
            // inside the constructor, as the Office 2013 branch below does.
            ToggleEditModeButtonTooltip = CoLanguageOptions.GetLocalizedText("xxxxxx", "Toggle Edit Mode");

            IconFontFamily = "/Framework;Component/Resources/Fonts/#SAP-icons";

            if (CrCofGlobals.CofApplication.OfficeVersion == DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013)
            {
                PropertiesText = PropertiesText.ToUpperInvariant();
            }

            NoResult = true;

            if (Versions == null)
            {
                Versions = new ObservableCollection<CrModelVersion>();
            }

            EaModelWbApplication modelWbApp = EaSession.Instance.ActiveWbApplication;
            if (modelWbApp == null)
            {
                CreateSaveComboBoxItems();
                CreateShareComboBoxItems();
                return;
            }

            GetDataProviders(modelWbApp);

            if (DataProviders.Count > 0)
            {
                // Goes through the property setter, so it sets the empty-list text and starts
                // UpdateVersionsListAsync.
                SelectedDataProvider = DataProviders[0];
            }

            if (modelWbApp.SacVersionsManager != null)
            {
                // These subscriptions feed the cache-update handlers below. Each handler filters
                // by the selected provider and version.
                modelWbApp.SacVersionsManager.CachedVersionsUpdated += SacVersionsManager_CachedVersionsUpdated;
                modelWbApp.SacVersionsManager.CachedVersionUpdated += SacVersionsManager_CachedVersionUpdated;
                modelWbApp.SacVersionsManager.CachedVersionSharingGranteesUpdated += SacVersionsManager_CachedVersionSharingGranteesUpdated;
                modelWbApp.SacVersionsManager.CachedVersionUndoStatesUpdated += SacVersionsManager_CachedVersionUndoStatesUpdated;
            }

            CreateSaveComboBoxItems();
            CreateShareComboBoxItems();
        }

        [Conditional("DEBUG")]
        private void EnableDebugBuildControls()
        {
            ShowDevTools = true;
        }

        private bool _showDevTools;
        /// <summary>
        /// True when the private flag is set or the developer-only configuration turns dev tools
        /// on. The configuration is read again on every get.
        /// </summary>
        public bool ShowDevTools
        {
            get => _showDevTools || (new DevOnlyConfiguration()).ShowDevTools.Value;
            private set => _showDevTools = value;
        }

        /// <summary>
        /// Reacts to a refreshed single version. It compares with the selected version before
        /// switching threads and compares the provider only on the UI thread. It re-renders
        /// properties, grantees and history but keeps the version instance itself.
        /// </summary>
        private void SacVersionsManager_CachedVersionUpdated(ICrDataProvider dataProvider, CrModelVersion version)
        {
            if (SelectedVersion != version)
            {
                return;
            }
            if (CurrentDispatcher.Thread != Thread.CurrentThread)
            {
                CurrentDispatcher.Invoke((Action)(() => { SacVersionsManager_CachedVersionUpdated(dataProvider, version); }));
                return;
            }
            if (SelectedDataProvider != dataProvider)
            {
                return;
            }
            // only update properties and information, but not the version itself...
            UpdateSelectedVersionProperties();
            UpdateSharingGranteesInformation();
            UpdateUndoStatesList();
        }

        /// <summary>
        /// Rebuilds the history list when the selected version of the selected provider gets new
        /// undo states; UpdateUndoStatesList switches to the UI thread itself.
        /// </summary>
        private void SacVersionsManager_CachedVersionUndoStatesUpdated(ICrDataProvider dataProvider, CrModelVersion version, List<VersionUndoState> cachedUndoStates)
        {
            if (SelectedDataProvider != dataProvider)
            {
                return;
            }
            if (SelectedVersion != version)
            {
                return;
            }
            UpdateUndoStatesList();
        }

        /// <summary>
        /// Rebuilds the "Shared with" row when the grantees of the selected version change;
        /// UpdateSharingGranteesInformation switches to the UI thread itself.
        /// </summary>
        private void SacVersionsManager_CachedVersionSharingGranteesUpdated(ICrDataProvider dataProvider, CrModelVersion version, List<SharingGrantee> cachedSharingGrantees)
        {
            if (SelectedDataProvider != dataProvider)
            {
                return;
            }
            if (SelectedVersion != version)
            {
                return;
            }
            UpdateSharingGranteesInformation();
        }

        /// <summary>
        /// Reloads the list from the sender's cache once the cached version list of the selected
        /// provider changes. The sender is cast to VersionsManager, so the event must be raised by
        /// that type.
        /// </summary>
        private void SacVersionsManager_CachedVersionsUpdated(object sender, ICrDataProvider dataProvider)
        {
            if (dataProvider != SelectedDataProvider)
            {
                return;
            }
            if (CurrentDispatcher.Thread != Thread.CurrentThread)
            {
                CurrentDispatcher.Invoke((Action)(() => { SacVersionsManager_CachedVersionsUpdated(sender, dataProvider); }));
                return;
            }

            VersionsManager manager = (VersionsManager)sender;
            // Reads the cache entry for this provider directly by indexer rather than fetching it
            // again.
            UpdateVersionList(manager.CachedVersions[dataProvider]);
        }

        /// <summary>
        /// The save items capture the command instances that exist at this point.
        /// IsSaveComboBoxEnabled and SaveComboBoxItemSelectedCommand query these stored instances.
        /// </summary>
        private void CreateSaveComboBoxItems()
        {
            if (SaveComboBoxItems == null)
            {
                SaveComboBoxItems = new ObservableCollection<Tuple<string, ICommand>>();
            }
            SaveComboBoxItems.Clear();
            SaveComboBoxItems.Add(new Tuple<string, ICommand>(CoLanguageOptions.GetLocalizedText("mni.SacVersPane.SaveCbx.Save", "Save"), PublishToExistingVersionCommand));
            SaveComboBoxItems.Add(new Tuple<string, ICommand>(CoLanguageOptions.GetLocalizedText("mni.SacVersPane.SaveCbx.SaveAs", "Save As"), PublishToNewVersionCommand));
        }

        private void CreateShareComboBoxItems()
        {
            if (ShareComboBoxItems == null)
            {
                ShareComboBoxItems = new ObservableCollection<Tuple<string, ICommand>>();
            }
            ShareComboBoxItems.Clear();
            ShareComboBoxItems.Add(new Tuple<string, ICommand>(CoLanguageOptions.GetLocalizedText("mni.SacVersPane.ShareCbx.ROnly", "Share as Read Only"), ShareVersionReadOnlyCommand));
            ShareComboBoxItems.Add(new Tuple<string, ICommand>(CoLanguageOptions.GetLocalizedText("mni.SacVersPane.ShareCbx.RWrite", "Share as Read And Write"), ShareVersionReadWriteCommand));
            ShareComboBoxItems.Add(new Tuple<string, ICommand>(CoLanguageOptions.GetLocalizedText("mni.SacVersPane.ShareCbx.Unshare", "Unshare"), UnshareVersionCommand));
        }

        private void SelectedVersions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged("IsSaveComboBoxEnabled");
            RaisePropertyChanged("IsShareComboBoxEnabled");
        }

        /// <summary>
        /// Skips the call when a fetch for the same provider is already running. Otherwise it
        /// cancels any fetch for another provider, registers the new one and, once it finishes,
        /// loads its versions into the list. The token is only checked after the manager call
        /// returns, so cancelling discards a stale result instead of stopping the request.
        /// </summary>
        private async Task UpdateVersionsListAsync()
        {
            Tuple<ICrDataProvider, Task, CancellationTokenSource> currentTask = _currentGetVersionListTask;
            // A null current task gives a null Item1 here; that still matches a null
            // SelectedDataProvider, so the call is skipped.
            if (currentTask?.Item1 == SelectedDataProvider)
            {
                return;
            }

            // Cancel the current task, if any is running.
            if (_currentGetVersionListTask != null)
            {
                _currentGetVersionListTask.Item3.Cancel();
                _currentGetVersionListTask = null;
            }

            // Create and register task, how to cancel it and what Dp it is the task for.
            CancellationTokenSource cts = new CancellationTokenSource();
            Task<List<CrModelVersion>> task = GetVersionsForSelectedDataProviderAsync(SelectedDataProvider, cts.Token);
            _currentGetVersionListTask = new Tuple<ICrDataProvider, Task, CancellationTokenSource>(SelectedDataProvider, task, cts);

            try
            {
                List<CrModelVersion> retVal = await task;

                List<Task> updateCacheTasksList = new List<Task>();
                foreach (CrModelVersion version in retVal)
                {
                    // Versions not yet fully loaded get a background information update; when that
                    // finishes, the manager's update events refresh the pane.
                    if (!version.FullUpdateReceived)
                    {
                        updateCacheTasksList.Add(VersionsManager.UpdateAllInformationOfVersionAsync(SelectedDataProvider, version));
                    }
                }

                UpdateVersionList(retVal);
                // A cancelled fetch does not clear the field, because by then it already refers to
                // the newer fetch that replaced it.
                _currentGetVersionListTask = null;
            }
            catch (OperationCanceledException)
            {
                // ignore
            }
            catch (Exception)
            {
                // Any other failure, including the ArgumentNullException for a missing provider,
                // only clears the registration so that the next call can start a fresh fetch.
                _currentGetVersionListTask = null;
            }
        }

        /// <summary>
        /// Runs only on the UI thread. Clears and refills Versions, then re-selects the previously
        /// selected versions by Id, because a reload can return new instances. Example: selection
        /// {Id 7} and reloaded versions {5, 7, 9} select the new Id 7 instance. SelectedVersion is
        /// reset to null and not restored.
        /// </summary>
        private void UpdateVersionList(List<CrModelVersion> versions)
        {
            if (!Thread.CurrentThread.Equals(CurrentDispatcher.Thread))
            {
                CurrentDispatcher.Invoke((Action)(() => { UpdateVersionList(versions); }));
                return;
            }

            List<CrModelVersion> preSelectedVersions = SelectedVersions.ToList();
            Versions.Clear();
            // Resetting SelectedVersion empties the property rows and the undo history, so nothing
            // from a version that may no longer exist stays on screen.
            SelectedVersion = null;
            SelectedVersions.Clear();
            foreach (CrModelVersion version in versions)
            {
                Versions.Add(version);
            }
            foreach (CrModelVersion preselectedVersion in preSelectedVersions)
            {
                foreach (CrModelVersion version in Versions)
                {
                    if (preselectedVersion.Id == version.Id)
                    {
                        SelectedVersions.Add(version);
                        break;
                    }
                }
            }
            
            CreateGroupedVersionsView();
            
            UpdateAvailableVersionCategories();
        }

        /// <summary>
        /// Groups by IsPublic and sorts IsPublic descending, which puts the public group (true)
        /// before the private one, then sorts by description ascending within each group. The
        /// description lists are cleared first, so repeated calls do not stack duplicates on the
        /// shared default view.
        /// </summary>
        private void CreateGroupedVersionsView()
        {
            GroupedVersionsView = CollectionViewSource.GetDefaultView(Versions);
            if (GroupedVersionsView != null)
            {
                if (GroupedVersionsView.CanGroup)
                {
                    GroupedVersionsView.GroupDescriptions.Clear();
                    GroupedVersionsView.GroupDescriptions.Add(new PropertyGroupDescription("IsPublic"));
                }
                if (GroupedVersionsView.CanSort)
                {
                    GroupedVersionsView.SortDescriptions.Clear();
                    GroupedVersionsView.SortDescriptions.Add(new SortDescription("IsPublic", ListSortDirection.Descending));
                    GroupedVersionsView.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
                }

                if (GroupedVersionsView.CanFilter)
                {
                    GroupedVersionsView.Filter = FilterVersions;
                }
            }
        }

        /// <summary>
        /// Non-version items are hidden. All and Other both show every version; any other category
        /// shows only versions whose category matches exactly.
        /// </summary>
        private bool FilterVersions(object versionObject)
        {
            if (!(versionObject is CrModelVersion version))
            {
                return false;
            }
            
            if (SelectedVersionCategory == CrModelCategories.All || SelectedVersionCategory == CrModelCategories.Other)
            {
                return true;
            }

            return version.Category == SelectedVersionCategory;
        }

        /// <summary>
        /// The token is checked only after the awaited call, so a request that was cancelled in the
        /// meantime throws OperationCanceledException instead of returning its result.
        /// </summary>
        private async Task<List<CrModelVersion>> GetVersionsForSelectedDataProviderAsync(ICrDataProvider dataProvider, CancellationToken ctsToken)
        {
            if (dataProvider == null)
            {
                throw new ArgumentNullException(nameof(dataProvider));
            }
            List<CrModelVersion> retVal = await CrSession.Instance.ActiveApplication.SacVersionsManager.GetCachedVersionsOfDataProviderAsync(SelectedDataProvider).ConfigureAwait(false);
            ctsToken.ThrowIfCancellationRequested();
            return retVal;
        }

        private CrModelCategories _selectedVersionCategory;
        private bool _noResult;
        private CrModelVersion _selectedVersion;
        private ICrDataProvider _selectedDataProvider;
        private ObservableCollection<ICrDataProvider> _dataProviders;

        private ObservableCollection<Tuple<string, string>> _selectedVersionProperties;
        private ObservableCollection<VersionUndoState> _selectedVersionUndoStates;

        // current version apply UndoState stuff
        private void UpdateUndoStatesList()
        {
            if (!Thread.CurrentThread.Equals(CurrentDispatcher.Thread))
            {
                CurrentDispatcher.Invoke((Action)(UpdateUndoStatesList));
                return;
            }

            // Raised before the list is cleared so that the selection changes caused by clearing
            // and re-filling cannot apply an undo state.
            _isApplyUndoStateDisabled = true;
            if (SelectedVersionUndoStates == null)
            {
                SelectedVersionUndoStates = new ObservableCollection<VersionUndoState>();
            }
            SelectedVersionUndoStates.Clear();

            if (Versions == null || Versions.Count == 0 || SelectedDataProvider == null || SelectedVersion == null)
            {
                return;
            }

            if (!SelectedVersion.CanUndoRedo)
            {
                return;
            }

            try
            {
                if (SelectedVersion?.UndoStates == null)
                {
                    return;
                }

                foreach (VersionUndoState undoState in SelectedVersion.UndoStates)
                {
                    SelectedVersionUndoStates.Add(undoState);
                }
                CurrentlyActiveUndoState = SelectedVersion.GetCurrentVersionUndoState();
            }
            catch (Exception ex)
            {
                // Errors while reading the undo states are written to the console and not
                // rethrown; the list keeps whatever it held up to that point.
                Console.WriteLine(ex);
            }
            finally
            {
                _isApplyUndoStateDisabled = false;
            }
        }

        #region Overrides of CommandEnabledControlViewModelBase

        /// <summary>
        /// The ID of the control command processor, or an empty string while there is none.
        /// </summary>
        public override string CommandProcessorName => ControlCommandProcessor == null ? string.Empty : ControlCommandProcessor.ID;

        #endregion

        public void ActivateForNextStepExecution()
        {
            _traceableDialogService.DoActivate();
        }

        #region Implementation of IDialog

        public void OKHandler()
        {
        }

        public void CancelHandler()
        {
        }

        #endregion

        /// <summary>
        /// Tells the base class not to create a command processor or an undo stack of its own; the
        /// empty handler overrides below ignore the processor events.
        /// </summary>
        public override bool CreateCommandProcessor => false;
        public override bool CreateOwnUndoStack => false;
        public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs) { }
        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs) { }
        public override void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs) { }
        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor) { }

        /// <summary>
        /// Must run before ActivateForNextStepExecution or Dispose. It binds the service to the
        /// main command processor's context.
        /// </summary>
        public void SetTraceableDialogService(CnTraceableDialogService service)
        {
            _traceableDialogService = service;
            _traceableDialogService.InitializeCommandInfrastructure(false, CrSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
        }

        /// <summary>
        /// Disposes and drops the dialog service. Setting SelectedDataProvider to null goes through
        /// the setter, which sets the "not supported" text and calls UpdateVersionsListAsync for a
        /// null provider.
        /// </summary>
        public void Dispose()
        {
            _traceableDialogService.Dispose();
            _traceableDialogService = null;

            DataProviders.Clear();
            DataProviders = null;
            SelectedDataProvider = null;

            Messenger.Default.Unregister(this);
            Cleanup();
        }

        /// <summary>
        /// Stores the context, then takes the data providers and the selection from its first
        /// view's model.
        /// </summary>
        public void SetContext(CoCommandContext commandContext, bool updateNecessary)
        {
            CommandContext = commandContext;
            ContextChanged(updateNecessary);
        }

        /// <summary>
        /// Rebuilds the category filter on the UI thread. The first entry (All) is kept and every
        /// other entry is removed. Each enum value except All and Other that some loaded version
        /// uses is re-added in enum order, and the previous selection is restored when still
        /// offered, otherwise All. Example: selected "Forecast" and versions using only "Budget"
        /// give [All, Budget] with All selected.
        /// </summary>
        private void UpdateAvailableVersionCategories()
        {
            if (!Thread.CurrentThread.Equals(CurrentDispatcher.Thread))
            {
                CurrentDispatcher.Invoke((Action)(UpdateAvailableVersionCategories));
                return;
            }
            CrModelCategories lastUsedCat = SelectedVersionCategory;
            if (VersionCategories == null)
            {
                // Created lazily on the first call; All is always at index 0 from then on, which
                // the trimming loop below relies on.
                VersionCategories = new ObservableCollection<CrModelCategories>();
                VersionCategories.Add(CrModelCategories.All);
                SelectedVersionCategory = VersionCategories[0];
            }

            while (VersionCategories.Count > 1)
            {
                VersionCategories.RemoveAt(VersionCategories.Count - 1);
            }

            foreach (CrModelCategories cat in CommonUtils.GetEnumValues<CrModelCategories>().ToList())
            {
                switch (cat)
                {
                    case CrModelCategories.All:
                    case CrModelCategories.Other:
                        continue;
                    default:
                        bool isUsed = false;
                        foreach (CrModelVersion version in Versions)
                        {
                            if (version.Category == cat)
                            {
                                isUsed = true;
                                break;
                            }
                        }
                        if (isUsed)
                        {
                            VersionCategories.Add(cat);
                        }
                        break;
                }
            }
            SelectedVersionCategory = VersionCategories.Contains(lastUsedCat) ? lastUsedCat : VersionCategories[0];
        }

        /// <summary>
        /// Without a model on the context's first view nothing changes. Otherwise it syncs the
        /// provider list to that model's application and selects the query view's provider when
        /// there is one. InvalidateRequerySuggested makes WPF re-evaluate every command's
        /// CanExecute for the new context.
        /// </summary>
        private void ContextChanged(bool updateNecessary)
        {
            ICoModel model = CommandContext?.FirstView?.ModelObject;

            if (model == null)
            {
                return;
            }

            CrModelApplication modelApplication = CrTypes.Instance.TryGetCrModelApplication(model);
            GetDataProviders(modelApplication);

            CrQueryView queryView = CrTypes.Instance.TryGetCrQueryView(model);
            if (queryView != null)
            {
                SelectedDataProvider = queryView.DataProvider;
            }

            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Makes DataProviders match the application's provider manager without rebuilding the
        /// collection: missing providers are appended and absent ones removed, so surviving entries
        /// keep their positions. A null application or manager leaves the list unchanged.
        /// </summary>
        private void GetDataProviders(CrModelApplication modelApplication)
        {
            if (modelApplication?.DataProviderManager != null)
            {
                foreach (ICrDataProvider dp in modelApplication.DataProviderManager)
                {
                    if (!DataProviders.Contains(dp))
                    {
                        DataProviders.Add(dp);
                    }
                }

                // Removals are collected first because DataProviders cannot be modified while it
                // is being enumerated.
                List<ICrDataProvider> toDelete = new List<ICrDataProvider>();
                foreach (ICrDataProvider dp in DataProviders)
                {
                    if (!modelApplication.DataProviderManager.Contains(dp))
                    {
                        toDelete.Add(dp);
                    }
                }

                foreach (ICrDataProvider dp in toDelete)
                {
                    DataProviders.Remove(dp);
                }
            }
        }

    }
}
