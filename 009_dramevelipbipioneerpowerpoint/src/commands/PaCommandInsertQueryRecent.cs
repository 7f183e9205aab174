/*
 * Offers the recently used data sources for the preferred platform as a value list and inserts a
 * query from the one chosen. The menu values are rebuilt from the recent list on Init and whenever
 * that list raises ListChanged, and Dispose removes the handler. Execution maps the chosen index
 * back to a recent entry, refreshes it through BoeHandler, and runs a cloned insert-query command
 * on the main command processor. On success the source is added to the recent list and the clone
 * is kept, so Undo, Redo and the undo text delegate to it.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.main;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
	[Serializable]
	public class PaCommandInsertQueryRecent : CoCommandValueListBase
	{
		/// <summary>
		/// Insert-query command from the last successful execution; while it is null, Undo and Redo
		/// return false and the undo text gets no source type or name.
		/// </summary>
		private PaCommandInsertQuery _insertQryCommand;
		protected override void Init()
		{
            this.Init(CoSharedConstants.COMMAND_INSERT_QUERY_FROM_RECENT_LIST, -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.dc.source.lbl", "Insert"));  
		}

		protected override void Init(string name, int iconId, string text)
		{
			base.Init(name, iconId, text);
			this.IsContextDependent = true;
			this.Visible = true;
			this.IsChanging = true;
			this.IsUndoable = true;
			this.IsInnerCommand = false;
			// Subscribes so the menu values follow the recent list; Dispose unsubscribes with an
			// equal delegate, which removes this handler.
			CoDataSourceUtil.GetRecentDataSourceList().ListChanged += new RecentList<IDataSourceInfo>.RecentListChangedEventHandler(this.OnDataSourceChanges);
			this.CreateDataSourceList();
		}
		public PaCommandInsertQueryRecent(CoCommandProcessor commandProcessor) : base(commandProcessor)
		{
		}

		public PaCommandInsertQueryRecent(CoCommandBase command) : base(command)
		{
		}

		public override void UpdateVisibleState(CoCommandContext commandContext)
		{
			// The null-conditional chain makes a null context, view or model object yield false,
			// and an empty context entry is also excluded.
			this.Enabled = (commandContext?.FirstView?.ModelObject != null && !(commandContext.FirstView is PaEmptyContextEntry));
			this.VisibleInContextMenu = this.Enabled;
		}

		public override string UndoRedoDisplayText
		{
			get
			{
				if (_insertQryCommand?.DataSourceInfo != null)
				{
					return CoLanguageOptions.GetLocalizedText("cmd.InsertQueryUndoRedo", "Insert {0} '{1}'", _insertQryCommand.DataSourceInfo.Type, _insertQryCommand.DataSourceInfo.Name);
				}
				return CoLanguageOptions.GetLocalizedText("cmd.InsertQueryUndoRedo", "Insert {0} '{1}'");
			}
		}

		protected override bool ExecuteCommand()
		{
			try
			{
				// CallbackStart is paired with CallbackEnd in the finally block, so the callback
				// is closed on success, failure and exception alike.
				PaSession.Instance.CallbackStart();

				// Index refers to the menu entries built by CreateDataSourceList, so it is mapped
				// back to the preferred platform list; the entry is cloned so the refresh does not
				// change the stored recent entry.
				IDataSourceInfo dataSourceInfo = (IDataSourceInfo)this.GetRecentDataSourceForMenuIndex(base.Index).Clone();
				// Clones the registered insert-query command with the main processor's context, so
				// this run has its own instance to keep for Undo and Redo.
				PaCommandInsertQuery insertQueryCmd = (PaCommandInsertQuery)PaSession.Instance.CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.insertQuery").Clone(PaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
				dataSourceInfo = PaSession.Instance.BoeHandler.RefreshDataSourceFromBoe(dataSourceInfo);
				// A null refresh result skips the insert and falls through to return false.
				if (dataSourceInfo != null)
				{
					insertQueryCmd.DataSourceInfo = dataSourceInfo;
					((CoCommandBase)insertQueryCmd).IsForcingExecution = true;
					PaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand((CoCommandBase)insertQueryCmd);
					if (((CoCommandBase)insertQueryCmd).ExecutionResult)
					{
						// Only a successful insert is added to the recent list, and Index is reset
						// to the first menu entry.
						CoDataSourceUtil.GetRecentDataSourceList().Add(insertQueryCmd.DataSourceInfo);
						base.Index = 0;
						_insertQryCommand = insertQueryCmd;
					}
					// Returns the inner command's result; an exception is passed to
					// ProcessUnhandledException, and the method then returns false.
					return ((CoCommandBase)insertQueryCmd).ExecutionResult;
				}
			}
			catch (Exception exc)
			{
				PaSession.Instance.ProcessUnhandledException(exc);
			}
			finally
			{
				PaSession.Instance.CallbackEnd("ExecuteCommand");
			}
			return false;
		}

		public override bool Undo()
		{
			dramevel.ip.bi.pioneer.core.models.CrModelApplication ma = PaSession.Instance.ActiveApplication;
			// When the item manager has no items, it is synced with the active presentation's
			// slide count before the inner Undo runs.
			if (ma?.ItemManager?.Items != null && ma.ItemManager.Items.Count == 0)
			{
				((PaItemManager)ma.ItemManager).Sync(PaSession.Instance.PptApplication.ActivePresentation.Slides.Count);
			}
			return _insertQryCommand != null && _insertQryCommand.Undo();
		}

		public override bool Redo()
		{
			return _insertQryCommand != null && _insertQryCommand.Redo();
		}

		/// <summary>
		/// Rebuilds Values from scratch and skips entries without SystemInfo, so menu positions
		/// count only entries that have it. The BIP platform uses the true variant of display name
		/// and tooltip, and other platforms the false one.
		/// </summary>
		private void CreateDataSourceList()
		{
			base.Values.Clear();
			PlatformTypes preferredPlatform = CnSession.Instance.PreferredPlatform;
			foreach (IDataSourceInfo currentDataSourceInfo in CoDataSourceUtil.GetRecentDataSourceListForPreferredPlatform())
			{
				if (currentDataSourceInfo.SystemInfo != null)
				{
					CoCommandValue commandValue;
					if (preferredPlatform == PlatformTypes.BIP)
					{
						commandValue = new CoCommandValue(currentDataSourceInfo.GetDisplayName(true));
						commandValue.ToolTip = currentDataSourceInfo.GetTooltipForRecentList(true);
					}
					else
					{
						commandValue = new CoCommandValue(currentDataSourceInfo.GetDisplayName(false));
						commandValue.ToolTip = currentDataSourceInfo.GetTooltipForRecentList(false);
					}
					((CoCommandValueListBase)this).Values.Add(commandValue);
				}
			}
		}

		/// <summary>
		/// Walks the same filtered list as CreateDataSourceList and decrements menuIndex only on
		/// entries with SystemInfo. For entries A (with SystemInfo), B (without) and C (with),
		/// index 1 passes A, skips B without decrementing and returns C. Returns null when the
		/// index is past the end.
		/// </summary>
		private IDataSourceInfo GetRecentDataSourceForMenuIndex(int menuIndex)
		{
			foreach (IDataSourceInfo currentDataSourceInfo in CoDataSourceUtil.GetRecentDataSourceListForPreferredPlatform())
			{
				if (currentDataSourceInfo.SystemInfo != null && menuIndex-- == 0)
				{
					return currentDataSourceInfo;
				}
			}
			return null;
		}

		/// <summary>
		/// Handler for ListChanged: rebuilds the values, refreshes the visible state, then raises a
		/// Values change notification.
		/// </summary>
		private void OnDataSourceChanges()
		{
			this.CreateDataSourceList();
			this.UpdateVisibleState();
			this.OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
		}

		protected override void Dispose(bool disposing)
		{
			CoDataSourceUtil.GetRecentDataSourceList().ListChanged -= new RecentList<IDataSourceInfo>.RecentListChangedEventHandler(this.OnDataSourceChanges);
			base.Dispose(disposing);
		}
	}
}
