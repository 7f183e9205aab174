using System.Windows.Forms;

using dramevel.ip.bi.pioneer.controls.cbar;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.pioneer.excel.main
{
	/// <summary>
	/// Base for the context-menu managers, one per window environment.
	/// </summary>
	public abstract class EaContextMenuManagerBase : IEaContextMenuManager
	{
		/** Gets the currently active darwino context menu */
		public abstract EaExcelContextMenu GetActiveContextMenu();

		/** Sets the context menu for the specific environment, i.e. 1-4-1, 1-3-1 or mdi **/
		public abstract void SetContextMenu(EaModelWbApplication iApplication);
	}
}
