using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using Microsoft.Office.Core;
using System;
using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.excel.commands
{
	/// <summary>
	///     class which is abble to insert a Waterfallchart in a document
	/// </summary>
	[Serializable]
	internal class EaCommandInsertWaterfallChart : CoCommandBase
	{
		#region | Private Properties |

		/// <summary>
		/// Set only by Redo; from then on ExecuteCommand reuses the stored keys instead of reading
		/// the current selection.
		/// </summary>
		private bool mIsRedo;
		/// <summary>
		/// Key of the inserted chart item, kept so Undo can find and delete it and Redo can
		/// recreate it under the same key.
		/// </summary>
		private string mItemKey;
		private string mGridKey;
		/// <summary>
		/// Protected so a subclass can choose the chart type in its constructors; it is read during
		/// each execution.
		/// </summary>
		protected EaeWaterfallChartType mChartType;

		#endregion

		#region | Protected Members |

		#region | Method: Init |

		/// <summary>
		///     Sets the parameter that identifies the command.
		/// </summary>
		protected override void Init()
		{
			Init(CoSharedConstants.InsertWaterfallChart, -1, CoLanguageOptions.GetLocalizedText("btn.RibbonInsertWChart", "Insert Waterfall Chart"));
		}

		/// <summary>
		///  Initializes the command.
		/// </summary>
		/// <param name="iName">Command Name</param>
		/// <param name="iIconId">Icon Id</param>
		/// <param name="iText">Short description</param>
		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);

			IsContextDependent = true;
			Visible = true;
			IsChanging = true;
			// IsUndoable is set here, and the stored keys let Undo and Redo work without a saved
			// selection context.
			IsUndoable = true;
			this.IsSyncComments = true;
			this.IsTransferringPlanValues = true;
		}
		#endregion

		#region | Constructor(s) |

		/// <summary>
		///     Basic constructor
		/// </summary>
		/// <param name="iCommandProcessor">The parent command processor</param>
		public EaCommandInsertWaterfallChart(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

		/// <summary>
		///     Copy constructor
		/// </summary>
		/// <param name="iCommand">the command to copy</param>
		public EaCommandInsertWaterfallChart(CoCommandBase iCommand) : base(iCommand) { }

		#endregion

		#region | Method: UpdateVisibleState |

		/// <summary>
		///     Updates the specific visible states of the command buttons.
		/// </summary>
		/// <param name="iCommandContext">The current command context</param>
		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			bool enabled = false;
			bool visibleInContext = false;

			ProtectionCheck checker = ProtectionCheck.Instance;
			// The command stays disabled with no view, an empty model, or an action that the
			// protection check does not allow.
			if(iCommandContext != null && iCommandContext.FirstView != null && !(iCommandContext.FirstView.ModelObject is EaEmpty) && checker.IsActionAllowed()) {
				EaModelWbApplication application = (EaModelWbApplication)((CrTypes)EaTypes.Instance).TryGetCrModelApplication(iCommandContext.FirstView.ModelObject);

				var grid = EaTypes.Instance.TryGetEaItemGrid(iCommandContext.FirstView.ModelObject);
				// Only a plain standalone grid with a query view qualifies, so container,
				// dependent and master grids are excluded.
				if(grid != null && application != null && !(grid.IsGridContainer) && !grid.IsDependent && !grid.IsMaster && ((CrTypes)EaTypes.Instance).TryGetCrQueryView(iCommandContext.FirstView.ModelObject) != null) {
					visibleInContext = true;
					enabled = true;
				}
			}

			Enabled = enabled;
			VisibleInContextMenu = visibleInContext;
		}

		#endregion

		#region | Method: ExecuteCommand |

		/// <summary>
		///     Does the actual command bloc.
		/// </summary>
		/// <returns>True if ok and false if interupted or cancel function has die.</returns>
		protected override bool ExecuteCommand()
		{
			string itemKey = null;
			EaItemGrid grid = null;
			// On redo the command context may no longer point at the grid, so the grid is looked
			// up again from the active application by its saved key.
			if(this.mIsRedo) {
				EaModelWbApplication application = EaSession.Instance.ActiveWbApplication;
				itemKey = this.mItemKey;
				grid = (EaItemGrid)application.ItemManager.GetItem(this.mGridKey);
			} else {
				EaModelWbApplication application = (EaModelWbApplication)((CrTypes)EaTypes.Instance).TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
				grid = EaTypes.Instance.TryGetEaItemGrid(CommandContext.FirstView.ModelObject);
				// A fresh key is generated only on first execution; redo reuses it so Undo can
				// still find the item after a redo.
				itemKey = application.ItemManager.GenerateNewItemKey("Chart");
			}
			EaItemWaterfallchart waterfallChart = new EaItemWaterfallchart(grid, itemKey);
			waterfallChart.SetChartType(this.mChartType);
			grid.EaRange.Worksheet.AddItem(waterfallChart);

			// The keys are captured only once, so an undo followed by a redo keeps deleting and
			// recreating the same item.
			if(!this.mIsRedo) {
				TextUndoRedo = CoLanguageOptions.GetLocalizedText("btn.RibbonInsertWChart", "Insert Waterfall Chart");
				this.mItemKey = itemKey;
				this.mGridKey = grid.Key.StringValue;
			}

			return true;
		}


		#endregion

		#region | Method: Undo |

		public override bool Undo()
		{
			// If the item is already gone, Undo returns false instead of throwing an exception.
			var item = EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(mItemKey);
			if(item != null) {
				item.Delete();
				return true;
			}
			return false;
		}

		public override bool Redo()
		{
			mIsRedo = true;
			// Runs the normal execution path with mIsRedo set, which makes ExecuteCommand take the
			// branch that uses the stored keys.
			return Execute();
		}

		#endregion

		#endregion
	}
}
