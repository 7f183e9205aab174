/*
 * Tree node for selector trees that carries a TreeNodeType tag. The tag defaults to Undefined when
 * none is given, and copies made by the copy constructor, and therefore by Clone, keep it.
 */
using dramevel.ip.bi.pioneer.controls.CommonControls;

namespace dramevel.ip.bi.pioneer.controls.selector
{
    public class SelectorTreeNodeAdv : CnTreeNodeAdv
    {
        public SelectorTreeNodeAdv(string iText)
            : base(iText)
        {
            NodeType = TreeNodeType.Undefined;
        }

        public SelectorTreeNodeAdv(string iText, TreeNodeType treeNodeType)
            : base(iText)
        {
            NodeType = treeNodeType;
        }

        public SelectorTreeNodeAdv(SelectorTreeNodeAdv iNode)
            : base(iNode)
        {
            NodeType = iNode.NodeType;
        }

        public TreeNodeType NodeType { get; set; }

        /// <summary>
        /// Clone returns a SelectorTreeNodeAdv, which preserves NodeType through the copy
        /// constructor.
        /// </summary>
        public override object Clone()
        {
            return new SelectorTreeNodeAdv(this);
        }
    }
}
