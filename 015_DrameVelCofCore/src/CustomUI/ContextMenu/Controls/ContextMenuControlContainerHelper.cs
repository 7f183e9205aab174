using System.Text;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu.Controls
{
    /// <summary>
    /// An container only controls its child items, such as the four buttons in Align Object group.
    /// </summary>
    public class ContextMenuControlContainerHelper : ContextMenuControlContainer, IContextMenuControlContainerHelper
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="iId">Id of the container control</param>
        public ContextMenuControlContainerHelper(RibbonId iId)
            : base(iId)
        {
            // Both flags make this wrapper follow its children: it is enabled or visible when any
            // child is.
            EnablementDependsOnChildren = true;
            VisibilityDependsOnChildren = true;
        }

        /// <summary>
        /// Get xml representation
        /// </summary>
        /// <returns>XML string of the container control</returns>
        public override string GetXML()
        {
            StringBuilder sb = new StringBuilder();

            // No element of its own is written; the children's markup is emitted in insertion
            // order, so the children sit directly in the parent's markup.
            foreach (var pair in mControls)
            {
                // The cast assumes each child derives from CustomUiElement; any other type makes
                // this line throw.
                sb.Append((pair.Value as CustomUiElement).GetXML());
            }

            return sb.ToString();
        }
    }
}
