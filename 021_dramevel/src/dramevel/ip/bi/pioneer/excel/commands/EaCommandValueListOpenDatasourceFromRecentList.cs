/*
 * Offers a command whose value list shows the recently used data sources for the preferred
 * platform and, when one is picked, opens it as a new analysis. Init sets the command flags,
 * subscribes to the recent list's ListChanged event and builds Values, and every later change
 * rebuilds them and raises a Values-changed event. ExecuteCommand maps the picked Index back to a
 * recent entry, refreshes it and runs a cloned NewAnalysis command through the main processor.
 * Dispose removes the subscription made in Init.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.main;
using DrameVel.Cof.Interfaces;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.pioneer.excel.commands
{
	/// <summary>
	/// Provides a value list command of the recently used datasources
	/// </summary>
	[Serializable]
	public class EaCommandValueListOpenDatasourceFromRecentList : CoCommandValueListBase
	{
		protected override void Init()
		{
			Init(CoSharedConstants.OpenDatasourceFromRecentList, -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.opensource", "Open Data Source", new object[0]));
		}

		protected override void Init(string name, int iconId, string text)
		{
			base.Init(name, iconId, text);
			IsContextDependent = false;
			base.Visible = true;
			base.Enabled = true;
			IsChanging = true;
			IsUndoable = false;
			IsSyncComments = true;
			IsTransferringPlanValues = true;

			// This handler stays registered until Dispose removes it, so every list change until
			// then rebuilds Values.
			CoDataSourceUtil.GetRecentDataSourceList().ListChanged += OnDataSourceChanges;
			CreateDataSourceList();
		}

		public EaCommandValueListOpenDatasourceFromRecentList(CoCommandProcessor commandProcessor)
			: base(commandProcessor)
		{
		}

		/// <summary>
		///	Necessary to clone a command
		/// </summary>
		public EaCommandValueListOpenDatasourceFromRecentList(CoCommandBase command)
			: base(command)
		{
		}

		/// <summary>
		/// Keeps the command enabled and visible whatever the current context, matching
		/// IsContextDependent being false.
		/// </summary>
		public override void UpdateVisibleState()
		{
			base.Enabled = true;
			base.Visible = true;
		}

		protected override bool ExecuteCommand()
		{
			try
			{
				RecentList<IDataSourceInfo> recentList = CoDataSourceUtil.GetRecentDataSourceListForPreferredPlatform();
				// Runs a clone of the registered NewAnalysis command, bound to the main
				// processor's context, rather than the registered command itself.
				EaCommandNewAnalysis commandNewAnalysis = (EaCommandNewAnalysis)EaSession.Instance.GetStaticCommandById(CoSharedConstants.NewAnalysis).Clone(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
				// Index is the position among the entries with SystemInfo in the preferred-platform
				// list, the ones CreateDataSourceList builds Values from, so the picked entry and the
				// data source stay matched.
				IDataSourceInfo dataSourceInfo = recentList.Where(x => x?.SystemInfo != null).ElementAt(base.Index);

				dataSourceInfo = EaSession.Instance.BoeHandler.RefreshDataSourceFromBoe(dataSourceInfo);

				// if the datasource is not available anymore, we abort the process
				if (dataSourceInfo == null)
				{
					return false;
				}

				commandNewAnalysis.DataSourceInfo = (IDataSourceInfo)dataSourceInfo.Clone();
				commandNewAnalysis.IsForcingExecution = true;
				EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(commandNewAnalysis);

				if (commandNewAnalysis.ExecutionResult)
				{
					// place selected datasource on top of list
					CoDataSourceUtil.GetRecentDataSourceList().Add(commandNewAnalysis.DataSourceInfo);
					// Resets the selection to the first position, where the entry just added is
					// placed.
					base.Index = 0;
				}

				return commandNewAnalysis.ExecutionResult;
			}
			catch (Exception exception)
			{
				// Reports the exception to the messenger and then falls through to return false.
				EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, exception));
			}
			return false;
		}

		private void CreateDataSourceList()
		{
			// Clearing first makes a rebuild after ListChanged replace the entries rather than
			// append to them.
			base.Values.Clear();
			PlatformTypes preferredPlatform = CnSession.Instance.PreferredPlatform;
			foreach (IDataSourceInfo recent in CoDataSourceUtil.GetRecentDataSourceListForPreferredPlatform())
			{
				// Entries without SystemInfo get no value, which is why ExecuteCommand applies the
				// same filter before using Index.
				if (recent?.SystemInfo != null)
				{
					CoCommandValue commandValue;
					// The platform is shown in the name and tooltip only when the preferred
					// platform is BIP.
					if (preferredPlatform == PlatformTypes.BIP)
					{
						commandValue = new CoCommandValue(recent.GetDisplayName(showPlatform: true))
						{
							ToolTip = recent.GetTooltipForRecentList(showPlatform: true)
						};
					}
					else
					{
						commandValue = new CoCommandValue(recent.GetDisplayName(showPlatform: false))
						{
							ToolTip = recent.GetTooltipForRecentList(showPlatform: false)
						};
					}
					// Every entry starts with this icon; formula-driven ones switch to 240 on
					// Office 2013 or later, else 178, so a null application (comparison false)
					// also yields 178.
					commandValue.IconID = 198;
					if (recent.IsFormulaDriven)
					{
						commandValue.IconID = ((CrCofGlobals.CofApplication?.OfficeVersion >= DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013) ? 240 : 178);
					}
					base.Values.Add(commandValue);
				}
			}
		}

		private void OnDataSourceChanges()
		{
			// Rebuilds first, then refreshes state, then raises the event with the Values flag so
			// listeners read the new list.
			CreateDataSourceList();
			UpdateVisibleState();
			OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
		}

		protected override void Dispose(bool disposing)
		{
			// Detaches the handler attached in Init before the base class disposes.
			CoDataSourceUtil.GetRecentDataSourceList().ListChanged -= OnDataSourceChanges;
			base.Dispose(disposing);
		}
	}
}
