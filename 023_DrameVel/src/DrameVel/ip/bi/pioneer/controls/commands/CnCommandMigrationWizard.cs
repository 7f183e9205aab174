/*
 * Runs the system replacement wizard for the active workbook. It logs the replacement rules,
 * builds a view model of replaceable systems and shows a dialog. After confirmation it walks every
 * system info holder of the active application and swaps in the chosen target system. Each swap
 * carries over the context id, registers the runtime id, resets data provider flags and copies or
 * clears platform-specific fields. UpdateVisibleState enables the command only when protection
 * allows it and no data provider or planning object has already finished assignment or creation.
 */
using System;
using System.Linq;

using BiControls.OpenDialogs.Helpers;
using BiControls.SystemReplacement;
using BiControls.SystemReplacement.Rules;
using BiControls.SystemReplacement.View;
using BiControls.SystemReplacement.ViewModel;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.Framework.Extensions;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    /// <summary>
    ///  Replace Systems command.
    /// </summary>
    [Serializable]
    public class CnCommandMigrationWizard : CoCommandBase
    {
        /// <summary>
        /// Static, so it is shared by all instances and the rule dump is written only on the first
        /// execution in the process.
        /// </summary>
        private static bool _hasLoggedRules;
        /// <summary>
        /// Constructor.
        /// </summary>
        public CnCommandMigrationWizard(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {

        }

        /// <summary>
        /// Called once, only after command instantiation.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.controls.command.migrationWizard", -1, CoLanguageOptions.GetLocalizedText("cmd.sysrepl", "Replace System..."));
        }

        /// <summary>
        /// Initializes the command and set the command properties.
        /// </summary>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            IsContextDependent = false;
            IsChanging = false;
            IsUndoable = false;
           
            Visible = true;
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            var rules = SystemReplacementRules.Instance;
            // Set before logging, so later executions skip the whole block.
            if (!_hasLoggedRules)
            {
                _hasLoggedRules = true;
                CoLogger.Write(
                    $"Initializing system replacement rules ({rules.Version}) with " +
                    $"ShowExistingConnections={rules.ShowExistingConnections}, AllowEditing={rules.AllowEditing}");

                CoLogger.Write(
                    $"SystemReplacement - Allowed Sources:\r\n{rules.AllowedSources.ToTabularString("Type", "Platform")}");

                CoLogger.Write(
                    $"SystemReplacement - Allowed Targets:\r\n{rules.AllowedTargets.ToTabularString("Type", "Platform")}");

                CoLogger.Write(
                    $"SystemReplacement - Allowed Replacements:\r\n{rules.AllowedReplacements.ToTabularString("Source", "Target", "BiDirectional")}");
            }

            using (var viewModel = new SystemReplacementViewModel())
            {
                // An empty view model means there is nothing to replace, so the method returns
                // false before any dialog is shown.
                if (!viewModel.ReplacementsByOwner.Any())
                {
                    System.Windows.Forms.MessageBox.Show(
                        ConnectionsControlHelper.Localize(
                            key: "msg.sys.replace.empty",
                            fallback: "There is no system information available in the current workbook for replacement!"),
                        caption: "Analysis",
                        buttons: System.Windows.Forms.MessageBoxButtons.OK,
                        icon: System.Windows.Forms.MessageBoxIcon.Asterisk);

                    return false;
                }

                // Failures in the dialog or the migration are logged as critical and shown to the
                // user. Execution then falls through to return true.
                try
                {
                    using (var dialog = new SystemReplacementDialog(viewModel))
                    {
                        var dialogResult = dialog.ShowDialog();
                        // ShowDialog returns a nullable bool, so both null and false count as a
                        // cancel.
                        if (dialogResult != true) return false;

                        // BeforeWorkbookSave runs only when at least one holder was actually
                        // changed.
                        var replacementCount = ExecuteSystemMigration(viewModel);
                        if (replacementCount > 0)
                            CnSession.Instance.ActiveApplication.BeforeWorkbookSave();
                    }
                }
                catch (Exception ex)
                {
                    CoLogger.Write($"Error while system replacement: {ex}", severity: CoLogger.Severity.Critical);
                    System.Windows.Forms.MessageBox.Show(
                        text: ConnectionsControlHelper.Localize(
                            key: "msg.sys.replace.error",
                            fallback: "An error occurred while replacing systems.\r\n\r\nError: " + ex.Message,
                            ex.Message),
                        caption: "Analysis",
                        buttons: System.Windows.Forms.MessageBoxButtons.OK,
                        icon: System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }

            return true;
        }

        /// <summary>
        /// Executes the migration using the user input from the given <paramref name="viewModel"/>.
        /// </summary>
        private int ExecuteSystemMigration(SystemReplacementViewModel viewModel)
        {
            var app = CnSession.Instance.ActiveApplication;
            var systemInfoHolders = SystemReplacementHelper.GetSystemInfoHolders(app);
            var replacementCount = 0;
            foreach (var kvp in systemInfoHolders)
            {
                CoLogger.Write($"Looking for a replacement for {kvp.Value.Name} with SystemInfo: {kvp.Value.SystemInfo?.SystemId}");
                // The lookup is by holder first and then by its current system info. Because of
                // short-circuiting, the second call sets target only when the first call fails.
                var hasReplacement =
                    viewModel.TryGetReplacement(kvp.Value, out var target)
                    || viewModel.TryGetReplacement(kvp.Value.SystemInfo, out target);

                // A target equal to the current system info is skipped, so no-op swaps are not
                // counted. For example, with three holders where one has no mapping and one maps
                // to its own system, the count is 1.
                if (!hasReplacement || target == kvp.Value.SystemInfo)
                {
                    CoLogger.Write($"No replacement can be made for {kvp.Value.Name}. HasReplacement: {hasReplacement}");
                    continue;
                }

                Replace(kvp.Value, kvp.Key, kvp.Value.SystemInfo, target, app);
                replacementCount++;
            }

            // Listeners get the migration event only when something changed.
            if (replacementCount > 0)
                app.OnModelChangedEvent(new CoSystemMigrationEventArgs());

            CoLogger.Write($"Carried out {replacementCount} system replacements.");

            return replacementCount;
        }

        private void Replace(
            ISystemInfoHolder holder,
            int holderIndex,
            ISystemInfo source,
            ISystemInfo target,
            CrModelApplication app)
        {
            // The source's context id is kept. A null or whitespace id falls back to the
            // application's connectivity context.
            var contextId = string.IsNullOrWhiteSpace(source.ContextId)
                ? app.ConnectivityContext.ContextId
                : source.ContextId;

            CoLogger.Write($"Replacing SystemInfo {source.SystemId} of {holder.Name} with {target.SystemId}");
            // The context id is set on the target before the runtime id is registered, so
            // registration sees the final context. Registration is skipped when there is no
            // connection manager.
            target.ContextId = contextId;
            CnSession.Instance.ConnectionManager?.SetSystemRuntimeId(target);

            // The holder points at the target before the platform-specific step below, which reads
            // both source and target.
            holder.SystemInfo = target;
            if (holder is IDataSourceInfo dataSource)
            {
                CoLogger.Write($"Setting properties on data provider of DS {dataSource.Name}. Index: {holderIndex}");
                // The dictionary key from GetSystemInfoHolders is used as the data provider index.
                // The provider's failure and sync flags are reset so they are not carried over to
                // the new system.
                var provider = app.DataProviderManager.GetDataProviderByIndex(holderIndex);
                provider.InstantiationFailed = false;
                provider.SyncRequested = false;
            }

            SetPlatformSpecificValues(holder, source, target);
            CoLogger.Write($"Successfully replaced on holder {holder.Name} (source -> target)\r\n\r\n{new[] {source, target}.ToTabularString()}");
        }

        private void SetPlatformSpecificValues(
            ISystemInfoHolder holder,
            ISystemInfo source,
            ISystemInfo target)
        {
            // Per the log text, leftover BIP identifiers would revert the migration when the
            // workbook refreshes, so they are cleared here.
            if (holder is IBoeObject boeObject)
            {
                CoLogger.Write($"Clearing BIP Info of holder {holder.Name}: Holder has BIP Infos which will revert the migration information at refreshing the workbook " +
                               $"Holder BoeCuid: {boeObject.BoeCuid} / BoeId: {boeObject.BoeId}.");
                ClearBipProperties(boeObject);
            }

            // The live-data flags are copied only when both source and target are SAC infos.
            // Otherwise the target keeps its own values.
            if (source is ISacSystemInfo sourceSac)
            {
                if (target is ISacSystemInfo targetSac)
                {
                    targetSac.EnabledForLiveDataConnections = sourceSac.EnabledForLiveDataConnections;
                    targetSac.IsLiveDataConnectionsContainer = sourceSac.IsLiveDataConnectionsContainer;
                }
            }
        }

        private static void ClearBipProperties(IBoeObject boeObject)
        {
            boeObject.BoeCuid = string.Empty;
            // Both identifiers are blanked. For data sources, the referenced cuid is cleared too.
            boeObject.BoeId = 0;
            if (boeObject is IDataSourceInfo dsInfo)
                dsInfo.RefBoeCuid = string.Empty;
        }

        /// <summary>
        /// Function that is called when commands are updated. Use it to update the command visibility and enabled state.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // When the action is not allowed, the command is hidden and disabled everywhere.
            if (ProtectionCheck.Instance.IsActionAllowed())
            {
                if (CnSession.Instance?.ActiveApplication?.DataProviderManager == null)
                {
                    Enabled = false;
                }
                else
                {
                    using (var dp = CnSession.Instance.ActiveApplication.DataProviderManager.GetEnumerator())
                    {
                        // Enabled starts true and any single provider with AssignedFinished turns
                        // it off. Null entries are treated as not finished.
                        Enabled = true;

                        while (dp.MoveNext())
                        {
                            if (dp.Current?.AssignedFinished ?? false)
                            {
                                Enabled = false;
                            }
                        }
                    }

                    var assignments = CnSession.Instance.ActiveApplication.PlanningObjectManager;

                    if (assignments != null)
                    {
                        foreach (var assignment in assignments)
                        {
                            var result = assignment?.LastCreationResult;

                            // Any planning object whose last creation result is SUCCESSFUL
                            // disables the command. Null entries and null results are ignored.
                            if (result != null && result == CrServiceCreationResult.SUCCESSFUL)
                            {
                                Enabled = false;
                            }
                        }
                    }
                }

                // The command appears in the context menu only when the first view's model object
                // is the application itself.
                VisibleInContextMenu = commandContext.FirstView.ModelObject is CrModelApplication;
                Visible = true;
            }
            else
            {
                VisibleInContextMenu = false;
                Enabled = false;
                Visible = false;
            }
        }

        /// <summary>
        /// Carries no data. ExecuteSystemMigration raises it so model listeners can tell that a
        /// system migration changed the model.
        /// </summary>
        public class CoSystemMigrationEventArgs : CoEventArgs
        { }
    }
}
