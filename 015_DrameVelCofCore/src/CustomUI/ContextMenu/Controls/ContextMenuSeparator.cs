/*
 * Renders a menu separator as a self-closing menuSeparator tag whose attributes come entirely from
 * the inherited ContextMenuElement properties.
 */
using System.Text;
using System.Linq;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu.Controls
{
    public class ContextMenuSeparator : ContextMenuElement, IContextMenuSeparator
    {
        #region Constructors
        /// <summary>
        /// The insert position starts as null, so no position attribute is written unless
        /// InsertPosition is assigned afterwards.
        /// </summary>
        public ContextMenuSeparator(RibbonId iId) :
            base(iId, null)
        {
        }
        #endregion

        #region ICustomUiElement Implementation
        public override string GetXML()
        {
            var xmlBuilder = new StringBuilder();
            xmlBuilder.Append("<menuSeparator");

            // Concatenate XML Attributes
            ConcatenateProperties(xmlBuilder, GetProperties());
            
            // Closing for single tag
            xmlBuilder.Append(" />");

            return xmlBuilder.ToString();
        }
        #endregion
    }
}
