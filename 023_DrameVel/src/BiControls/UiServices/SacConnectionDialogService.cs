/*
 * Shows the connection dialog to edit a SAC system or create one, and returns whether the user
 * confirmed together with the resulting system info.
 */
using System;

using BiControls.Connections.BocConnectionsDialog;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using DrameVel.Cof.FrameworkExt.UI.Utilities;

namespace BiControls.UiServices
{
    public class SacConnectionDialogService : ISacConnectionDialogService
    {
        public static ISacConnectionDialogService Instance { get; } = new SacConnectionDialogService();

	public (bool confirmed, ISacSystemInfo connectionInfo) EditConnection(ISacSystemInfo sacSystemInfo)
	{
		// The dialog works on the object returned by Clone, not on the argument itself.
		var cloneForView = (ISacSystemInfo)((ICloneable)sacSystemInfo).Clone();
		return ShowDialogInternal(cloneForView);
	}

	public (bool confirmed, ISacSystemInfo connectionInfo) CreateNewConnection()
	{
		// A new system info object is created for the dialog.
		var sacSystemInfo = new CoBocHttpSystemInfo(true);
		return ShowDialogInternal(sacSystemInfo);
	}

	private (bool confirmed, ISacSystemInfo connectionInfo) ShowDialogInternal(ISacSystemInfo sacSystemInfo)
	{
		bool? confirmed;
		using (var dialog = new CnBocConnectionDialog(new SacSystemInfoViewModel(sacSystemInfo)))
		{
			DialogServiceHelper.SetWindowOwner(dialog);
			confirmed = dialog.ShowDialog();
			// The result is read back from the view model, so it may be a different object from
			// the one passed in.
			var vm = (CloudSystemInfoViewModel) dialog.DataContext;
			sacSystemInfo = (ISacSystemInfo)vm.SystemInfo;
		}
		// A null dialog result counts as not confirmed.
		return (confirmed ?? false, sacSystemInfo);
	}
}
}
