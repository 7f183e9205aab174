using System;

using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
	/// <summary>
	/// Deletes a conditional formatting
	/// </summary>
	[Serializable]
	public class CnCommandExceptionDelete : CoCommandValueListBase, ICrUndoByQueryViewStateXML
	{		
		/// <summary>
		/// The query view state used for undo/redo operations. 
		/// </summary>
		[NonSerialized]
		protected CrUndoQueryViewStateChange mUndoQueryViewStateChange = null;
		
		/// <summary>
		/// Initialization code.
		/// </summary>
		protected override void Init()
		{
			string vText = CoLanguageOptions.GetLocalizedText("cmd.ExceptionDelete", "Delete");
			this.Init("dramevel.ip.bi.pioneer.core.command.ExceptionDelete", -1, vText);
		}

		/// <summary>
		/// Additional initialization code.
		/// </summary>
		/// <param name="iName">Internal name of the command.</param>
		/// <param name="iIconId">ID of command's icon.</param>
		/// <param name="iText">Text of command.</param>
		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);
			this.Visible = true;
			this.IsUndoable = true;
			this.IsChanging = true;
			this.IsContextDependent = true;
			this.IsSyncComments = true;
			this.IsTransferringPlanValues = true;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="iCommandProcessor"> Callback object called, when command is executed. </param>
		public CnCommandExceptionDelete(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{
		}

		/// <summary>
		/// Another constructor makes clone object.
		/// </summary>
		/// <param name="iCommand">Object to clone.</param>
		public CnCommandExceptionDelete(CoCommandBase iCommand) : base(iCommand)
		{
		}

		/// <summary>
		/// Retrieves the text which should be displayed in the UI.
		/// </summary>
		public override string UndoRedoDisplayText
		{
			get
			{
				return CoLanguageOptions.GetLocalizedText("cmd.cmd.ExceptionDeleteUndo", "Delete Conditional Formatting '{0}'", this.TextUndoRedo);
			}
		}

		/// <summary>
		/// Performs the command action. 
		/// </summary>
		/// <returns>
		/// 'true' - in case of success,
		/// 'false' - in case of error.
		/// </returns>
		protected override bool ExecuteCommand()
		{
			CoCommandValue vCommandValue = null;
			IQvException vException = null;
			CrQueryView vQueryView = null;
			if (this.CommandContext != null && this.CommandContext.FirstView != null && this.CommandContext.FirstView.ModelObject != null)
			{
				vQueryView = CrTypes.Instance.TryGetCrQueryView(this.CommandContext.FirstView.ModelObject);
				if (vQueryView != null)
				{
					// The state is captured before any check on the selected value, so undo
					// restores this snapshot even when nothing ends up being removed.
					mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(vQueryView.RefKey);
					mUndoQueryViewStateChange.CaptureState();

					// Index selects the entry the user picked from the list built by
					// CreateValueList; Values must still hold that entry here.
					vCommandValue = Values[Index];
					if (vCommandValue != null)
					{
						if (vCommandValue.Tag is IQvException)
						{
							vException = (IQvException)vCommandValue.Tag;

							// Rules that are not changeable are left in place, and the command
							// still reports success.
							if (vException.isChangeable())
							{
								// The rule's text fills the {0} placeholder of the undo/redo
								// display text.
								TextUndoRedo = vException.getText();

								if (vQueryView.QueryView != null)
								{
									java.util.List vIBaseList = vQueryView.QueryView.getExceptions();
									if (vIBaseList != null)
									{
										// Removal happens only if the query view still holds this
										// exact rule object; a rule no longer in the list is
										// skipped without error.
										if (vIBaseList.contains(vException) == true)
										{
											vIBaseList.remove(vException);
										}
									}
								}
							}
						}
					}
				}
			}
			// Always returns true, including when there was no query view, no selected value or
			// nothing to delete.
			return true;
		} // ExecuteCommand

		/// <summary>
		/// Undo the action determined by the command.
		/// </summary>
		/// <returns> 'true' if Undo-Operation was successful, else 'false'.</returns>
		public override bool Undo()
		{
			bool vSucceeded = false;

			if (mUndoQueryViewStateChange != null)
			{
				vSucceeded = mUndoQueryViewStateChange.Undo();
			}
			return vSucceeded;
		}

		/// <summary>
		/// Redo the action determined by the command.
		/// </summary>
		/// <returns> 'true' if Redo-Operation was successful, else 'false'.</returns>
		public override bool Redo()
		{
			bool vSucceeded = false;

			if (mUndoQueryViewStateChange != null)
			{
				vSucceeded = mUndoQueryViewStateChange.Redo();
			}
			return vSucceeded;
		}

		/// <summary>
		/// Get the related query view in based undo/redo changes of the command.
		/// </summary>
		public CrUndoQueryViewStateChange UndoQueryViewStateChange
		{
			get
			{
				return mUndoQueryViewStateChange;
			}
		}

		/// <summary>
		/// Determines the visible state of the command.
		/// </summary>
		/// <param name="iCommandContext">Current command context.</param>
		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			bool vEnabled = false;
			// find query view
			if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
			{
				CrQueryView vQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
				if (vQueryView != null)
				{
					// Rebuilds the value list from the current query view, so Values reflects the
					// rules present at the time the menu opens.
					CreateValueList(vQueryView.QueryView);
					// The command is enabled only when at least one rule exists; rules that cannot
					// be changed still count but are disabled as values.
					if (Values.Count > 0)
					{
						vEnabled = true;
					}
				}
			}
			this.Enabled = vEnabled;
			// Always shown in the context menu; only Enabled varies with the context.
			this.VisibleInContextMenu = true;
		} // UpdateVisibleState

		/// <summary>
		/// Create value list.
		/// </summary>
		/// <param name="iQueryView"></param>
		protected void CreateValueList(IQueryView iQueryView)
		{
			if (iQueryView != null)
			{
				// The old count is kept so listeners are told about a change only when the number
				// of values differs.
				int vOldCount = this.Values.Count;
				this.Values.Clear();

				dramevel.ip.bi.@base.application.@base.IModifiableList vIExceptions = iQueryView.getExceptions();
				if (vIExceptions != null)
				{
					// test if we have a exception
					java.util.Iterator vIterator = ((java.util.List)vIExceptions).iterator();
					if (vIterator != null)
					{
						while (vIterator.hasNext())
						{
							// Every element of the exception list is assumed to be an
							// IQvException; another type would make this cast throw.
							IQvException vIException = (IQvException)vIterator.next();
							CoCommandValue vCommandValue = new CoCommandValue(this.Text, vIException);
							// Rules that cannot be changed are listed but disabled, which matches
							// the isChangeable check in ExecuteCommand.
							vCommandValue.Enabled = vIException.isChangeable();
							this.Values.Add(vCommandValue);
						}
					}
				}
				// Only the count is compared, so replacing rules with the same number of new ones
				// raises no Values change event.
				if (this.Values.Count != vOldCount)
				{
					this.OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
				}
			}
		} // CreateValueList
	}
}
