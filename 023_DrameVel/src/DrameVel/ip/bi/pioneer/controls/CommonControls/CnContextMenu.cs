using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Context menu of the add-in's trees; its entries are <see cref="CnCommandContextMenuMenuItem"/> items.
    /// </summary>
    public class CnContextMenu : ContextMenu
    {
    }
}
