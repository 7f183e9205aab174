using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.commands
{
	/// <summary>
	/// Opens a dialog to modify the number format of the cell value.
	/// </summary>
	[Serializable]
	public class CnCommandNavShowNumberFormatDialog : CnCommandShowNumberFormatDialog
	{		
		/// <summary>
		/// Called once, only after command instantiation.
		/// </summary>
		protected override void Init()
		{
			Init("dramevel.ip.bi.et.excel.cmd.navShowNumberFormatDialog", -1, CoLanguageOptions.GetLocalizedText("btn.cmd.NumFt.Txt", "Number Format..."));
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="iCommandProcessor">
		///     Command processor holding the default command context.
		/// </param>
		public CnCommandNavShowNumberFormatDialog(CoCommandProcessor iCommandProcessor)
			: base(iCommandProcessor)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="iCommand">
		///     Command which is to be cloned.
		/// </param>
		public CnCommandNavShowNumberFormatDialog(CoCommandBase iCommand)
			: base(iCommand)
		{
		}
		
		#region CoCommandBase overrides

		/// <summary>
		/// Function that is called when commands are updated. Use it to update the command visibility and enabled state.
		/// </summary>
		/// <param name="iCommandContext">
		///     <see cref="CoCommandContext"/> on which this command is executed.
		/// </param>
		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{			
			bool visible = false;
			// Shown only for a structure member whose model application has refresh paused;
			// otherwise hidden, disabled and left out of the context menu.
			if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
			{
				CrQvCharacteristicMember charMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);
				if (charMember != null && charMember.CharacteristicMember != null
					&& charMember.CharacteristicMember is IQvStructureMember 
					&& charMember.CrCharacteristic.DataProvider.ModelApplication.IsRefreshPaused)
				{
					visible = true;
				}
			}
			Visible = visible;
			Enabled = visible;
			VisibleInContextMenu = visible;
                
			// A structure change is raised on every update so the menu picks up the new
			// visibility.
			OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
		}
		#endregion CoCommandBase overrides

		#region CnCommandShowNumberFormatDialog overrides

		/// <summary>
		/// Gets the objects the number format applies to from the command context.
		/// </summary>
		/// <remarks>
		/// If the query view has exactly one structure, the data cell of the member is returned;
		/// otherwise the member itself is returned.
		/// </remarks>
		/// <param name="oQvDataCell">  
		///			The returned data cell.
		/// </param>
		/// <param name="oMember1">
		///			The returned member.
		/// </param>
		/// <param name="oQueryView">
		///			The query view, which is connected to the data cell and member. 
		///			Can be 'null' if the member isn't connected to a query view.
		/// </param>
		/// <param name="oItemGrid">
		///			The grid item of the data provider, if it holds exactly one grid item; otherwise 'null'.
		/// </param>
		/// <param name="oQvRefKey">
		///			Ref key of the query view.
		/// </param>
		protected override void GetObjectsFromContext(out IQvDataCell oQvDataCell, out IQvStructureMember oMember1, out IQueryView oQueryView, out CrModelItemGrid oItemGrid, out string oQvRefKey)
		{
			// All outputs and mWithGrid are reset first, so a context that does not match leaves
			// everything null and false.
			mWithGrid = false;
			oQvDataCell = null;
			oMember1 = null;
			oQueryView = null;
			oItemGrid = null;
			oQvRefKey = null;

			CrQvCharacteristicMember charMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(CommandContext.FirstView.ModelObject);
			CrQueryView crQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
			
			if (charMember != null && charMember.CharacteristicMember != null && charMember.CharacteristicMember is IQvStructureMember && crQueryView != null)
			{
				oQvRefKey = crQueryView.RefKey;
				oQueryView = crQueryView.QueryView;
				// A data cell maps to a single structure, so with zero or several structures the
				// member itself is returned.
				if (oQueryView.countStructures() == 1 )
				{
					// With exactly one structure the data cell of the member can be used
					oQvDataCell = oQueryView.getDataCell((IQvStructureMember)charMember.CharacteristicMember);
				}
				else
				{
					// Otherwise use the structure member.
					// No way to use DataCell.
					oMember1 = (IQvStructureMember)charMember.CharacteristicMember;
				}
				
				// Exactly one grid item is needed; a second one resets oItemGrid to null and ends
				// the search, so two or more grids give no grid.
				foreach (var item in crQueryView.DataProvider.ItemList)
				{
					if (item is CrModelItemGrid)
					{
						// Find the gridItem
						if (oItemGrid == null)
						{
							oItemGrid = (CrModelItemGrid) item;
						}
						else
						{
							// if more than one gridItem then set it back to null
							oItemGrid = null;
							break;
						}
					}
				}
				
				// If gridItem exists set mWithGrid to true
				if (oItemGrid != null)
				{
					mWithGrid = true;
				}
			}
		}	
		#endregion CnCommandShowNumberFormatDialog overrides
	}
}
