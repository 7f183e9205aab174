using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.exceptions;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using DrameVel.Cof.Interfaces.Profiling;
using System;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.core.commands
{
	/// <summary>
	/// Command that edits a conditional formatting rule of a query view.
	/// </summary>
	[Serializable]
	public class CnCommandExceptionEdit : CoCommandValueListBase, ICrUndoByQueryViewStateXML
	{
		/// <summary>
		/// Requires for this command to implement the ICrUndoByQueryViewStateXML interface.
		/// </summary>
		[System.NonSerialized]
		protected CrUndoQueryViewStateChange mUndoQueryViewStateChange = null;

		/// <summary>
		/// A flag, that is set, if a re-display is necessary after an undo or redo was performed.
		/// </summary>
		private bool mIsRedisplayNeededAfterUndoOrRedo = false;

		/// <summary>
		/// Set the command text.
		/// </summary>
		protected override void Init()
		{
			string commandText = CoLanguageOptions.GetLocalizedText(@"cmd.ExceptionEdit", @"Edit...");
			Init("dramevel.ip.bi.pioneer.core.command.ExceptionEdit", -1, commandText);
		}

		/// <summary>
		/// Initialize the command
		/// </summary>
		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);
			Visible = true;
			IsUndoable = true;
			IsChanging = true;
			IsContextDependent = true;
			IsSyncComments = true;
			IsTransferringPlanValues = true;
		}

		///<summary>
		///Constructor.
		///</summary>
		public CnCommandExceptionEdit(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{
			// nothing
		}

		public CnCommandExceptionEdit(CoCommandBase iCommand) : base(iCommand)
		{
			// nothing
		}

		#region Method implementations that are defined in CoCommandValueListBase

		/// <summary>
		/// Gets a string that describes the undo or redo action. The MDI User Interface uses this property
		/// in the Undo and Redo commands of the Edit menu to display the action about to be undone or redone.
		/// </summary>
		/// <value>A string that describes the undo or redo action.</value>
		public override string UndoRedoDisplayText
		{
			get
			{
				return CoLanguageOptions.GetLocalizedText(@"cmd.EditExceptionUndo", @"Change Conditional Formatting '{0}'", TextUndoRedo);
			}
		}

		/// <summary>
		/// Shows the exception editor and applies the changes.
		/// </summary>
		/// <returns>True, if the exception was changed.</returns>
		protected override bool ExecuteCommand()
		{
			bool lRetVal = false;

			// check for context
			if (CommandContext == null || CommandContext.FirstView == null ||
			    CommandContext.FirstView.ModelObject == null)
			{
				return false;
			}

			// Get the QueryView object.
			CrQueryView lQueryView =
				CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
			if (lQueryView == null)
			{
				return false;
			}

			// Save the current query view state for undo and redo.
			mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lQueryView.RefKey);
			// The state is captured before the dialog opens, so even a cancelled dialog leaves a
			// snapshot; cancelling then clears IsUndoable instead of discarding the snapshot.
			mUndoQueryViewStateChange.CaptureState();

			// Index selects the entry built by CreateValueList; a null entry or a Tag that is not
			// an IQvException makes the command do nothing and return false.
			IQvException lBicsException = Values[Index]?.Tag as IQvException;
			if (lBicsException != null)
			{
				// The editor works on a converted copy, so the BICS exception is only changed by
				// TransferToBICS after OK.
				CrException lException = CrException.TransferFromBICS(lQueryView, lBicsException);
				// Default target; this would only be applied, if new rules are added
				CnCommandExceptionNew.SetDefaultTarget(lException, lQueryView);
				using (new DefaultWinFormsDpiContextBlock((IDpiUtils) null))
				using (CnExceptionEditorControl lExceptionEdiotrControl =
					new CnExceptionEditorControl())
				{
					lExceptionEdiotrControl.Init((CrRulesBasedException) lException,
					                             lQueryView, !lBicsException.isChangeable());

					ICoStatisticEvent lEvent =
						CnSession.Instance.StatisticAdaptor.StartEvent(null,
						                                               (CoStatisticEventType) CrStatisticManager.USER_AT_DIALOG,
						                                               "Exception Edit", true);

					bool lIsOkPressed;
					using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.Measurable,
						       "Show Exception Editor"))
					{
						// The dialog is parented to the Office application window so that it stays
						// modal over the host.
						lIsOkPressed =
							lExceptionEdiotrControl.ShowDialog(
								new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication
									.Hwnd))) == DialogResult.OK;
					}

					if (lIsOkPressed)
					{
						CnSession.Instance.StatisticAdaptor.EndEvent(null, lEvent);
						// Stored exceptions are rethrown only after the statistic event is closed,
						// on both the OK and the cancel path, so the event is never left open.
						CnSession.Instance.CheckThrowStoredException();

						// TextUndoRedo fills the '{0}' placeholder of UndoRedoDisplayText.
						TextUndoRedo = lExceptionEdiotrControl.Exception.Description.StringValue;
						CrException.TransferToBICS(lExceptionEdiotrControl.Exception, lBicsException);

						// The check runs after the transfer, so it sees the state the exception
						// has after editing.
						if (lBicsException.isChangeable() == false)
						{
							// A non changeable exception does not support undo/redo; therefore, a re-display is necessary.
							mIsRedisplayNeededAfterUndoOrRedo = true;
							lQueryView.RaiseRedisplayNecessary();
						}

						lRetVal = true;
					}
					else
					{
						CnSession.Instance.StatisticAdaptor.EndEvent(null, lEvent);
						CnSession.Instance.CheckThrowStoredException();

						// Nothing was changed, so no undo entry should be recorded for this run.
						IsUndoable = false;
					}
				}
				// Pending window messages are processed before returning, after the dialog has
				// been disposed.
				Application.DoEvents();
			}
			return lRetVal;
		}

		/// <summary>
		/// Undoes the command.
		/// </summary>
		/// <returns>True, if succeeded.</returns>
		public override bool Undo()
		{
			bool lRetVal = false;
			if (mUndoQueryViewStateChange != null)
			{
				lRetVal = mUndoQueryViewStateChange.Undo();
				// In case that the change should not be undone/redone a re-display is necessary
				if (mIsRedisplayNeededAfterUndoOrRedo)
				{
					ForceRedisplayAfterUndoOrRedo();
				}
			}

			return lRetVal;
		}

		/// <summary>
		/// Redoes the command.
		/// </summary>
		/// <returns>True, if succeeded.</returns>
		public override bool Redo()
		{
			bool lRetVal = false;
			if (mUndoQueryViewStateChange != null)
			{
				lRetVal = mUndoQueryViewStateChange.Redo();
				// In case that the change should not be undone/redone a re-display is necessary
				if (mIsRedisplayNeededAfterUndoOrRedo)
				{
					ForceRedisplayAfterUndoOrRedo();
				}
			}

			return lRetVal;
		}

		/// <summary>
		/// Execute a re-display after an undo/redo has been performed.
		/// </summary>
		private void ForceRedisplayAfterUndoOrRedo()
		{
			// Returns quietly when the query view can no longer be resolved.
			CrQueryView lQueryView = mUndoQueryViewStateChange?.GetQueryView();
			if (lQueryView == null)
			{
				return;
			}

			lQueryView.RaiseRedisplayNecessary();
		}

		#region ICrUndoByQueryViewStateXML Members

		/// <summary>
		/// Gets the undo/redo class for Query Views state changes.
		/// </summary>
		/// <value>The Query Views undo/redo class.</value>
		public CrUndoQueryViewStateChange UndoQueryViewStateChange => mUndoQueryViewStateChange;

		#endregion

		/// <summary>
		/// Update appearance of this command in the specified context.
		/// This method determines the command state (enabled/checked) depending on the object that represents the current context.
		/// </summary>
		/// <param name="iCommandContext">Holds the context.</param>
		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			bool lEnabled = false;

			if (iCommandContext != null && iCommandContext.FirstView != null &&
			    iCommandContext.FirstView.ModelObject != null)
			{
				// Get the QueryView object.
				CrQueryView lQueryView =
					CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
				if (lQueryView != null)
				{
					// Rebuilding the value list here keeps Values and Index in line with the
					// current query view before ExecuteCommand reads them.
					CreateValueList(lQueryView.QueryView);
					if (Values.Count > 0)
					{
						lEnabled = true;
					}
				}
			}

			Enabled = lEnabled;
			// The entry is always shown in the context menu, even when disabled.
			VisibleInContextMenu = true;
		}

		/// <summary>
		/// Creates the value list based on the exceptions
		/// </summary>
		/// <param name="iQueryView">Query view containing the exceptions</param>
		protected void CreateValueList(IQueryView iQueryView)
		{
			if (iQueryView == null)
			{
				return;
			}

			int lOldCount = Values.Count;
			// The old count is kept so that a change in the number of exceptions can trigger an
			// icon update.
			Values.Clear();

			// A null exception list leaves Values empty, which disables the command.
			Iterator lIt = ((List) iQueryView.getExceptions())?.iterator();
			if (lIt != null)
				while (lIt.hasNext())
				{
					IQvException tmpException = (IQvException) lIt.next();
					CoCommandValue cmdVal = new CoCommandValue(CoLanguageOptions.GetLocalizedText(@"cmd.ExceptionEdit", @"Edit..."), tmpException);
					if (!tmpException.isChangeable())
					{
						cmdVal.Text = CoLanguageOptions.GetLocalizedText(@"cmd.ExceptionDisplay", @"Display...");
						// This second assignment replaces the "Display..." text, so non-changeable
						// rules end up labelled "Edit Format...".
						cmdVal.Text = CoLanguageOptions.GetLocalizedText(@"cmd.ExceptionEditFormat", @"Edit Format...");
					}
					Values.Add(cmdVal);
				}

			// Update the icon if the availability of exceptions has changed.
			if (Values.Count != lOldCount)
			{
				// The icon is updated only when the count changes, not when the same number of
				// different exceptions is present.
				OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Image));
			}
		}
	}

	#endregion
}
