/*
 * Tree node type for single-column trees that only passes its text to the base node.
 */
using Syncfusion.Windows.Forms.Tools;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// tree node adv
    /// </summary>
    public class CnSingleColTreeNodeAdv : TreeNodeAdv
    {
        public CnSingleColTreeNodeAdv(string text) : base(text)
        { }
    }

}
