using Syncfusion.Windows.Forms.Tools;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Tree of the add-in's controls; its nodes are <see cref="CnSingleColTreeNodeAdv"/> nodes.
    /// </summary>
    public class CnTreeView : TreeViewAdv
    {
    }
}
