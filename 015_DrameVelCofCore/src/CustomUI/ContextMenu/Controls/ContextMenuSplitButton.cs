using System;
using System.Collections.Generic;
using System.Text;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu.Controls
{
    /// <summary>
    /// Writes a button followed by a menu inside the split button element. The visibility of the
    /// whole group comes from the split button itself.
    /// </summary>
    public class ContextMenuSplitButton : ContextMenuControl, IContextMenuSplitButton
    {
        #region Public Properties
        public bool ShowLabel { get; set; }
        #endregion

        #region Implemenation of ISplitButton
        public IContextMenuValidSplitButtonChildButton Button { get; set; }
        public IContextMenuMenu Menu { get; set; }
        #endregion

        #region Constructors
        public ContextMenuSplitButton(RibbonId iId) :
            base(iId, null)
        {
        }
        #endregion

        #region Overrides
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<String, string> returnProperties = base.GetProperties();

            returnProperties.Add("getShowLabel", "ContextMenuGetShowLabel");

            return returnProperties;
        }
        #endregion

        #region ICustomUiElement Implementation
        public override string GetXML()
        {
            var xmlBuilder = new StringBuilder();
            xmlBuilder.Append("<splitButton");

            // Concatenate XML Attributes
            ConcatenateProperties(xmlBuilder, GetProperties());

            xmlBuilder.Append(">");

            // The casts require the concrete types ContextMenuButton and ContextMenuMenu, and any
            // other implementation throws InvalidCastException. A null child is omitted.
            var buttonElement = (ContextMenuButton)Button;
            if(buttonElement != null)
            {
                // Need to set this property to true in order to avoid, that the IContextMenuControl XML attribute "visible" is rendered
                // In the SplitButton context, the "visible" attribute is set via the SplitButton and not by the belonging child elements.
                // This was originally introduced, because context menues are visible by default, but get collapsed, if their IsVisible Property is set to false 
                // via the UI controller
                buttonElement.SupressVisibleProperty = true;
                xmlBuilder.Append(buttonElement.GetXML());
            }

            var menuElement = (ContextMenuMenu)Menu;
            if(menuElement != null)
            {
                xmlBuilder.Append(menuElement.GetXML());
            }

            xmlBuilder.Append("</splitButton>");

            return xmlBuilder.ToString();
        }
        #endregion
    }
}
