/*
 * Keeps a single context menu, created on the first SetContextMenu call and reused on later calls;
 * GetActiveContextMenu returns null until that first call.
 */
using dramevel.ip.bi.pioneer.controls.cbar;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.pioneer.excel.main
{
	public class EaContextMenuManagerMDI : EaContextMenuManagerBase
	{
		/** Gets the currently active darwino context menu */
		public override EaExcelContextMenu GetActiveContextMenu()
		{
			return mContextMenu;
		}

		public override void SetContextMenu(EaModelWbApplication iApplication)
		{
			if (mContextMenu == null)
			{
				mContextMenu = new EaExcelContextMenu();
			}
		}

		private EaExcelContextMenu mContextMenu;
	}
}
