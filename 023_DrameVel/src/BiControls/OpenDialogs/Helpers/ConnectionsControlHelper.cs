/*
 * Extension helpers that the connection open dialogs use to localize text, run commands under the
 * session's user-action wrapper, classify tree nodes, and open the edit dialogs for cloud, HTTP
 * and S4HC connections. Commands are looked up by name on a CoCommandProcessor, loaded with an
 * action and a parameter, then executed. The edit helpers pass the result of Clone to a dialog and
 * report through out values what the user accepted. The list-item id lookup may ask the session's
 * connection manager to set a runtime id before reading it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using BiControls.Connections.BocConnectionsDialog;
using BiControls.Connections.S4HanaCloud;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.connections;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.office;

namespace BiControls.OpenDialogs.Helpers
{
    internal static class ConnectionsControlHelper
    {
        public static string Localize(this string key, string fallback, params object[] args)
        {
            // A null key throws ArgumentNullException before any lookup; the fallback and args go
            // unchanged to the localization call.
            return CoLanguageOptions.GetLocalizedText(key ?? throw new ArgumentNullException(nameof(key)), fallback, args);
        }

        public static void DoUserAction(this UserControl control, Action action, CoUseWaitCursorEnum cursor = CoUseWaitCursorEnum.Yes)
        {
            CnSession.Instance.DoControlUserAction(control, action.Invoke, cursor);
        }

        public static void ExecuteCommand(this CoCommandProcessor commandProcessor, CnOpenDialogsCommand.ActionEnum action, object commandParam, string commandName = "dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand")
        {
            // A null processor, or a command that is missing or not a CnOpenDialogsCommand, makes
            // the pattern fail, so the call only logs at Information level and returns.
            if (!(commandProcessor?.GetCommand(commandName) is CnOpenDialogsCommand command))
            {
                CoLogger.Write($"Could not get a valid command for action {action}. Param: {commandParam}", CoLogger.Severity.Information);
                return;
            }

            // The action and parameter are set on the command instance the processor returned, so
            // they must be assigned before DoExecuteCommand reads them.
            command.Action = action;
            command.Parameter = commandParam;

            commandProcessor.DoExecuteCommand(command);
        }

        public static void ExecuteCommand(this CnOpenConnectionsControl openControl, CnOpenDialogsCommand.ActionEnum action, object commandParam)
        {
            // The processor is read here, outside the lambda, and the command then runs inside
            // DoUserAction with the default wait cursor setting.
            var cmdProcessor = openControl.ControlCommandProcessor;
            openControl.DoUserAction(() => ExecuteCommand(cmdProcessor, action, commandParam));
        }

        public static bool IsSacRemoteNode(this CoOpenTreeNode node)
        {
            if (node == null)
            {
                return false;
            }

            // Only the node itself and its direct parent are checked, so a grandchild of the SAC
            // remote node returns false.
            if (node.Id.Equals("SAC_REMOTE_NODE"))
            {
                return true;
            }

            return node.Parent != null && node.Parent.Id.Equals("SAC_REMOTE_NODE");
        }

        public static bool TryGetId(this ListViewItem item, out string id)
        {
            id = null;

            try
            {
                // Any exception from GetId is caught and logged, and the method then returns false
                // with id left null. This covers a null item, a Tag that is not a CoOpenTreeNode,
                // and an unsupported info type.
                id = GetId(item);
                return true;
            }
            catch (Exception e)
            {
                CoLogger.Write($"Error while getting Id for '{item?.Name}': {e}", CoLogger.Severity.Error);
            }

            return false;
        }

        public static bool TryEditConnection(this ICloudSystemInfo sysInfo, out IHttpSystemInfo editedSysInfo, Form parentForm)
        {
            // BW workspace systems use the S4HC dialog. Every other cloud type goes to the BOC
            // dialog, whose view model is built only for SAC and DWC systems; any other type makes
            // GetCloudViewModel throw.
            if (sysInfo is IBwWsSystemInfo bwWsSys)
            {
                return TryEditBwWsConnection(bwWsSys, out editedSysInfo, parentForm);
            }

            using (var dialog = new CnBocConnectionDialog(GetCloudViewModel(sysInfo.Clone() as ICloudSystemInfo)))
            {
                // ShowDialog returns a nullable bool here. GetValueOrDefault treats a null result
                // as a cancel, and with no parent form the dialog gets a zero owner handle.
                var userAccepted = dialog.ShowDialog(parentForm?.Handle ?? IntPtr.Zero).GetValueOrDefault();

                editedSysInfo = userAccepted ? ((CloudSystemInfoViewModel)dialog.DataContext).SystemInfo : null;

                return userAccepted;
            }
        }

        public static bool TryEditConnection(this IHttpSystemInfo sysInfo, IntPtr? parentForm, out IHttpSystemInfo editedSysInfo, out bool isDirectLogon)
        {
            bool userAccepted;

            using (var dialog = new CnHanaHttpConnectionDialog(sysInfo.Clone() as IHttpSystemInfo))
            {
                // With no parent handle given, the Office application window is used as owner.
                // Only a DialogResult.OK counts as accepted.
                userAccepted = dialog.ShowDialog(new CrWin32Window(parentForm ?? new IntPtr(CnSession.Instance.OfficeApplication.Hwnd))) == DialogResult.OK;

                // Both out values are filled from the dialog even when the user cancels, so
                // callers must check the return value before using them.
                editedSysInfo = dialog.HanaHttpSystemInfo;
                isDirectLogon = dialog.DirectLogon;
            }

            return userAccepted;
        }

        public static bool CanContinue(this IBoeBrowsingModel boeBrowsingModel, CoOpenTreeNode node)
        {
            if (!(boeBrowsingModel.HierarchicalNodeHelper is BoeConnectionsHelper connectionHelper))
            {
                return false;
            }

            var dataSourceInfo = node.InfoObject as IDataSourceInfo;

            // Only a BoeConnectionsHelper has a FilterState; any other helper, or a filter state
            // not listed here, returns false. With the Query filter, a node whose BrowsingType is
            // "QueryView" returns false, while one with "Cube" returns true.
            switch (connectionHelper.FilterState)
            {
                case FilterStates.DataSource:
                    return dataSourceInfo != null;
                case FilterStates.Cube:
                    return dataSourceInfo == null || dataSourceInfo.BrowsingType != "Cube";
                case FilterStates.Query:
                    return dataSourceInfo == null || dataSourceInfo.BrowsingType != "Query" && dataSourceInfo.BrowsingType != "QueryView";
            }

            return false;
        }

        public static CoOpenTreeNode WithProperties(this CoOpenTreeNode node, params string[] properties)
        {
            if (properties == null)
            {
                return node;
            }

            // Each string is added to the node in array order. A null array returns the node
            // untouched.
            foreach (var property in properties)
            {
                node.AddPropertyValue(property);
            }

            return node;
        }

        internal static bool CanShowHanaEditDeleteMenus(this CoOpenTreeNode treeNode)
        {
            // Edit and delete are offered only for local HANA systems that no system info provider
            // supplied. A null node or any other info type yields false.
            return treeNode?.InfoObject is ISystemInfo info && info.SystemType == SystemType.HANA_SYSTEM && info.IsLocal && !info.IsProvidedBySystemInfoProvider;
        }

        internal static bool CanShowSacEditDeleteMenus(this CoOpenTreeNode treeNode)
        {
            return treeNode?.InfoObject is ISacSystemInfo info && !info.IsLiveDataConnectionsContainer;
        }

        internal static bool CanShowDwcEditDeleteMenus(this CoOpenTreeNode treeNode)
        {
            return treeNode?.InfoObject is IDwcSystemInfo;
        }

        internal static bool CanShowS4HcEditDeleteMenus(this CoOpenTreeNode treeNode)
        {
            return treeNode?.InfoObject is IBwWsSystemInfo;
        }

        internal static void TryFocus(this Control control, int maxTries = 5)
        {
            // The focus attempts are queued onto the control's UI thread with BeginInvoke. A null
            // control does nothing.
            control?.BeginInvoke(new Action(() =>
            {
                if (control.Focused)
                {
                    return;
                }

                // Because of the pre-decrement, the default of 5 gives at most 4 focus attempts,
                // 250 ms apart. A maxTries of 1 or less makes no attempt at all.
                while (--maxTries > 0)
                {
                    try
                    {
                        control.Focus();
                        if (control.Focused)
                        {
                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    Thread.Sleep(250);
                }
            }));
        }

        private static string GetId(this ListViewItem item)
        {
            // The cast throws when the Tag is not a CoOpenTreeNode. TryGetId catches that and logs
            // it.
            var info = ((CoOpenTreeNode)item.Tag).InfoObject;

            switch (info)
            {
                case ISystemInfo systemInfo:

                    // When the runtime id still equals the system id, the connection manager is
                    // asked to set it. RuntimeId is read only after that call.
                    if (systemInfo.RuntimeId == systemInfo.SystemId)
                    {
                        CnSession.Instance.ConnectionManager.SetSystemRuntimeId(systemInfo);
                    }

                    return systemInfo.RuntimeId;

                case IDataSourceInfo dataSourceInfo:
                    return dataSourceInfo.BoeCuid;

                default:
                    // Item types that are neither system nor data source info throw here. TryGetId
                    // turns this into a false result.
                    throw new Exception("Unsupported List Item Type " + info.GetType().Name);
            }
        }

        private static ICloudSystemInfoViewModel GetCloudViewModel(ICloudSystemInfo sysInfo)
        {
            if (sysInfo is ISacSystemInfo sacSysInfo)
            {
                return new SacSystemInfoViewModel(sacSysInfo);
            }

            if (sysInfo is IDwcSystemInfo dwcSysInfo)
            {
                return new DwcSystemInfoViewModel(dwcSysInfo);
            }

            throw new ArgumentException("Unknown cloud system type");
        }

        internal static bool TryEditBwWsConnection(this IBwWsSystemInfo sysInfo, out IHttpSystemInfo editSysInfo, Form parentForm = null)
        {
            // A null sysInfo still builds a view model, from a null value. The accepted result is
            // read from the view model, not from the instance that was passed in.
            var viewModel = new BwWsSystemInfoViewModel(sysInfo?.Clone() as IBwWsSystemInfo);

            using (var dialog = new S4HcConnectionDialog(viewModel))
            {
                // Only an explicit true from ShowDialog counts as accepted; false and null both
                // give a null editSysInfo.
                var accepted = dialog.ShowDialog(parentForm?.Handle ?? IntPtr.Zero) == true;

                editSysInfo = accepted ? viewModel.GetSystemInfo() : null;
                
                return accepted;
            }
        }
    }
}
