using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.conditions;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.core.commands
{
	/// <summary>
	/// Changes the Value Filter
	/// </summary>
	[Serializable]
	public class CnCommandFilterByValue : CoCommandBase, ICrUndoByQueryViewStateXML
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
			string vText = CoLanguageOptions.GetLocalizedText("cmd.FilterByValue", "Edit...");
			Init("dramevel.ip.bi.pioneer.core.command.FilterByValue", -1, vText);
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
			Visible = true;
			IsUndoable = true;
			IsChanging = true;
			IsContextDependent = true;
			IsSyncComments = true;
			IsTransferringPlanValues = true;
		}


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="iCommandProcessor"> Callback object called, when command is executed. </param> 
		public CnCommandFilterByValue(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{
		}

		/// <summary>
		/// Another constructor makes clone object.
		/// </summary>
		/// <param name="iCommand">Object to clone.</param>
		public CnCommandFilterByValue(CoCommandBase iCommand) : base(iCommand)
		{
		}

		/// <summary>
		/// Retrieves the text which should be displayed in the UI.
		/// </summary>
		public override string UndoRedoDisplayText
		{
			get
			{
				return CoLanguageOptions.GetLocalizedText("cmd.FilterByValueUndo", "Edit {0} Value Filter)", TextUndoRedo);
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
			if (CommandContext != null && CommandContext.FirstView != null && CommandContext.FirstView.ModelObject != null)
			{
				CrQueryView vQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
				if (vQueryView != null)
				{
					IQueryView vQvView = vQueryView.QueryView;
					if (vQvView != null)
					{
                        // Only query views that support full or simple conditions get a state
                        // snapshot and the dialog; otherwise nothing changes and undo has no
                        // state.
                        if (vQvView.supportsConditions() || vQvView.supportsSimpleConditions())
                        {
							// undo stuff
							mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(vQueryView.RefKey);
							mUndoQueryViewStateChange.CaptureState();
							
							// The characteristic is taken from the same model object as the query
							// view, that is, the clicked item.
							CrQvCharacteristic vInA = CrTypes.Instance.TryGetCrQvCharacteristic(CommandContext.FirstView.ModelObject);
							if (vInA != null)
							{
								IQvCharacteristic vIQvCharacteristic = vInA.Characteristic;
								if (vIQvCharacteristic != null)
								{
									// The characteristic text is quoted here because the undo
									// display text supplies no quotes around {0}.
									TextUndoRedo = string.Format("'{0}'", vIQvCharacteristic.getText());
									
									CrMemberBasedCondition vCondition = CrMemberBasedCondition.TransferFromBICS(vQueryView, vIQvCharacteristic);
									if (vCondition != null)
									{
										// The condition is linked to the query view before the
										// dialog starts, so the editor works on this view.
										vCondition.QueryView = vQueryView;

										// The dialog is created and shown inside the default
										// WinForms DPI context block.
										using (new DefaultWinFormsDpiContextBlock(null))
										{
											CnConditionEditorControl2 vDlg = new CnConditionEditorControl2();
											vDlg.Init(vCondition, vCondition);
                                            // Measures how long the user spends in the dialog; the
                                            // event is ended on both the OK and cancel paths.
                                            var vToken = CnSession.Instance.StatisticAdaptor.StartEvent(null, (CoStatisticEventType)CrStatisticManager.USER_AT_DIALOG, "Measure Filter", true);
                                            // The dialog is owned by the Office application
                                            // window, so it is modal to the spreadsheet host.
                                            if (vDlg.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd))) == DialogResult.OK)
											{
                                                CnSession.Instance.StatisticAdaptor.EndEvent(null, vToken);
												// Any exception stored during the dialog is raised
												// here, before the condition is written back.
												CnSession.Instance.CheckThrowStoredException();
												// Changes reach the query view only on OK; the
												// dialog edits a separate condition object.
												CrMemberBasedCondition.TransferToBICS(vCondition, vQvView);
											}
											else
											{
                                                CnSession.Instance.StatisticAdaptor.EndEvent(null, vToken);
												CnSession.Instance.CheckThrowStoredException();
												// On cancel nothing is applied, so the command is
												// marked not undoable and no empty undo step
												// remains.
												IsUndoable = false;
											}
											// Dispose is not reached if an earlier call throws,
											// because it is not in a finally block.
											vDlg.Dispose();
										}
									}
								}
							}
						}
					}
				}
			}
			return true;
		} // ExecuteCommand

		
		/// <summary>
		/// Undo the action determined by the command.
		/// </summary>
		/// <returns> 'true' if Undo-Operation was successfull, else 'false'.</returns>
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
		/// <returns> 'true' if Redo-Operation was successfull, else 'false'.</returns>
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
		/// <param name="iCommandContext"> Current command context. </param>
		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			bool vEnabled = false;
			bool vCharacteristic = false;
			// find query view
			if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
			{
				CrQueryView vQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
				if (vQueryView != null && vQueryView.QueryView != null)
				{
					CrQvCharacteristic vCharacteristicModel = CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject);
					// Structures and characteristics that depend on dimension synchronization
					// never get a value filter.
					if (vCharacteristicModel != null && !vCharacteristicModel.IsDimensionSynchronizationDependent 
						&& vCharacteristicModel.Characteristic != null && !vCharacteristicModel.Characteristic.isStructure())
					{
						vCharacteristic = true;
						// test for a total, which may not have filters
						if (CrCharacteristicMember.IsTotalMember(CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject)))
						{
							vCharacteristic = false;
						}
						if (vQueryView.QueryView.supportsConditions())
						{
							vEnabled = true;
						}
						else
						{
							if (vQueryView.QueryView.supportsSimpleConditions())
							{
								// With only simple conditions and some already present, editing is
								// allowed only when this characteristic has exactly one condition.
								if (vQueryView.QueryView.getConditions().size() > 0)
								{
									vEnabled = CrCondition.GetConditions(vQueryView.QueryView, vCharacteristicModel.Characteristic).Count == 1;
								}
								else // no measure filter yet
								{
									vEnabled = true;
								}
							}
						}
						// With two structures and no key figures on either axis there is nothing
						// to filter by value, so the command is hidden and disabled.
						if (((IStructureContainer)vQueryView.QueryView).countStructures() == 2)
						{
							IQvStructure vLine = vQueryView.QueryView.getStructure(0);
							IQvStructure vColumn = vQueryView.QueryView.getStructure(1);
							if (!vLine.containsKeyfigures() && !vColumn.containsKeyfigures())
							{
								vCharacteristic = false;
								vEnabled = false;
							}
						}
					}
				}
			}
			// Do not vissible the menu item if the command is for the new line.
			if (CrUtils.IsNewLineCell(iCommandContext) == true)
			{
				this.VisibleInContextMenu = false;
			}
			else
			{
				this.VisibleInContextMenu = vCharacteristic;
			}
			this.Enabled = vEnabled;
			this.Visible = vCharacteristic;
		} // UpdateVisibleState
	}
}
