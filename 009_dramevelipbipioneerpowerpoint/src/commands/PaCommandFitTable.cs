/*
 * Lets the user change how a table item is split through a dialog, and makes that change undoable.
 * ExecuteCommand snapshots the item's max rows, max columns, header rows and split flag into one
 * FitDataInternal before the dialog and one after it. It redisplays the item only if any of the
 * four values differs. Undo and Redo look the item up again by its stored key and write back the
 * before or after snapshot through SetItem, which forces a redisplay.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.main;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
	[Serializable]
	public class PaCommandFitTable : CoCommandBase
	{
		/// <summary>
		/// Key of the table item the command last ran on; Undo and Redo use it to find the item
		/// again and return false while it is null. It is excluded from serialization, so it is
		/// null after deserialization.
		/// </summary>
		[NonSerialized] private string mItemKey;
		[Serializable]
		internal class FitDataInternal
		{
			private int mMaxRows;
			private int mMaxCols;
			private int mHeaderRows;
			private bool mIsSplitted;

			public int MaxCols {
				get {
					return this.mMaxCols;
				}
				set {
					this.mMaxCols = value;
				}
			}

			public int HeaderRows {
				get {
					return this.mHeaderRows;
				}
				set {
					this.mHeaderRows = value;
				}
			}

			public bool IsSplitted {
				get {
					return this.mIsSplitted;
				}
				set {
					this.mIsSplitted = value;
				}
			}

			public int MaxRows {
				get {
					return this.mMaxRows;
				}
				set {
					this.mMaxRows = value;
				}
			}

			public FitDataInternal(int iMaxRows, int iMaxCols, int iHeaderRows, bool iIsSplitted)
			{
				this.mMaxRows = iMaxRows;
				this.mMaxCols = iMaxCols;
				this.mHeaderRows = iHeaderRows;
				this.mIsSplitted = iIsSplitted;
			}
		}
		/// <summary>
		/// Settings read before the dialog opens; Undo restores these.
		/// </summary>
		private PaCommandFitTable.FitDataInternal mDataBefore;
		/// <summary>
		/// Settings read after the dialog closes, or the same object as mDataBefore when the dialog
		/// returns false; Redo applies these.
		/// </summary>
		private PaCommandFitTable.FitDataInternal mDataAfter;

		protected override void Init()
		{
			this.Init(CoSharedConstants.COMMAND_SPLIT_TABLE, -1, CoLanguageOptions.GetLocalizedText("btn.RibbonSplitTable", "Fit Table"));
		}

		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);
			this.IsContextDependent = true;
			this.Visible = true;
			this.Enabled = true;
			this.IsChanging = true;
			this.IsUndoable = true;
		}

		public PaCommandFitTable(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{
		}

		public PaCommandFitTable(CoCommandBase iCommand) : base(iCommand)
		{
		}

		/// <summary>
		/// Enables the command and shows it in the context menu only when the first view is a cell
		/// context entry with a model object whose query view's data provider reports ready; any
		/// failed check leaves both false.
		/// </summary>
		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			bool enabled = false;
			bool visibleInContextMenu = false;
			if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null && iCommandContext.FirstView is PaCellContextEntry && CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject).DataProvider.IsQueryViewReady())
			{
				visibleInContextMenu = true;
				enabled = true;
			}
			this.Enabled = enabled;
			this.VisibleInContextMenu = visibleInContextMenu;
		}

		protected override bool ExecuteCommand()
		{
            bool result = false;
            // A null first view passes the cast as null and makes the method return false.
            PaCellContextEntry cellContextEntry = (PaCellContextEntry)base.CommandContext.FirstView;
            if (cellContextEntry != null && cellContextEntry.TableItem != null)
            {
                PaDpTableItem paDpTableItem = cellContextEntry.TableItem;
                this.mItemKey = paDpTableItem.Key;
                this.mDataBefore = new PaCommandFitTable.FitDataInternal(paDpTableItem.MaxRows, paDpTableItem.MaxCols, paDpTableItem.HeaderRows, paDpTableItem.IsSplit);
                // Both snapshots are taken around the dialog; if it is cancelled, mDataAfter equals
                // mDataBefore and the command still reports success.
                if (paDpTableItem.ShowSplitDialog(false))
                {
                    this.mDataAfter = new PaCommandFitTable.FitDataInternal(paDpTableItem.MaxRows, paDpTableItem.MaxCols, paDpTableItem.HeaderRows, paDpTableItem.IsSplit);
                    // All four fields are compared, so changing only HeaderRows from 1 to 2
                    // triggers a redisplay, while leaving every value unchanged skips the redraw.
                    if (this.mDataBefore.HeaderRows != this.mDataAfter.HeaderRows || this.mDataBefore.IsSplitted != this.mDataAfter.IsSplitted || this.mDataBefore.MaxCols != this.mDataAfter.MaxCols || this.mDataBefore.MaxRows != this.mDataAfter.MaxRows)
                    {
                        // Sets the flag and then calls Redisplay, the same pair SetItem uses.
                        paDpTableItem.RedisplayRequired = true;
                        paDpTableItem.Redisplay();
                    }
                }
                else
                {
                    this.mDataAfter = this.mDataBefore;
                }
                result = true;
            }
            return result;
		}

		public override bool Undo()
		{
			bool result = false;
			if (this.mItemKey != null)
			{
				// The item is fetched by key each time instead of being held, so Undo acts on
				// whatever item now carries that key; if that item is not a PaDpTableItem, Undo
				// returns false and changes nothing.
				ICrModel item = PaSession.Instance.ActiveApplication.ItemManager.GetItem(this.mItemKey);
				if (item is PaDpTableItem)
				{
					this.SetItem(ref item, this.mDataBefore);
					result = true;
				}
			}
			return result;
		}

		public override bool Redo()
		{
			bool result = false;
			if (this.mItemKey != null)
			{
				ICrModel item = PaSession.Instance.ActiveApplication.ItemManager.GetItem(this.mItemKey);
				if (item is PaDpTableItem)
				{
					this.SetItem(ref item, this.mDataAfter);
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Copies all four snapshot values onto the item and redraws it unconditionally, even when
		/// nothing differs from its current state; the ref parameter is never reassigned.
		/// </summary>
		private void SetItem(ref ICrModel iItem, PaCommandFitTable.FitDataInternal iData)
		{
			((PaDpTableItem)iItem).MaxRows = iData.MaxRows;
			((PaDpTableItem)iItem).MaxCols = iData.MaxCols;
			((PaDpTableItem)iItem).HeaderRows = iData.HeaderRows;
			((PaDpTableItem)iItem).IsSplit = iData.IsSplitted;
			((PaDpTableItem)iItem).RedisplayRequired = true;
			((PaDpTableItem)iItem).Redisplay();
		}
	}
}
