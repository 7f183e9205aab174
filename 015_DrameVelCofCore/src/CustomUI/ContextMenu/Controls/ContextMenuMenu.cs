/*
 * Renders a context-menu menu as a container element. The output is an opening menu tag carrying
 * the inherited attributes, callback names and an itemSize value, then the XML of each child
 * control, then the closing tag. Children come from the inherited mControls collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu.Controls
{
    public class ContextMenuMenu :
        ContextMenuControlContainer,
        IContextMenuMenu
    {
        #region Public Properties
        public SizePropertyEnum Size { get; set; }
        public string Description { get; set; }
        public bool ShowImage { get; set; }
        public bool ShowLabel { get; set; }
        public ImageMsoProperty ImageMso { get; set; }
        public Image Image { get; set; }
        public string Label { get; set; }

        public string Screentip { get; set; }
        public string Supertip { get; set; }

        #endregion

        #region Constructors
        public ContextMenuMenu(RibbonId iId) :
            base(iId, null)
        {
        }
        #endregion

        #region Overrides
        public override Dictionary<String, string> GetProperties()
        {
            // All keys use Dictionary.Add, so a base set that already contains one of these names
            // throws.
            Dictionary<String, string> properties = base.GetProperties();
            properties.Add("getLabel", "ContextMenuGetLabel");
            properties.Add("getScreentip", "ContextMenuGetScreentip");
            properties.Add("getSupertip", "ContextMenuGetSupertip");
            properties.Add("getDescription", "ContextMenuGetDescription");
            properties.Add("getShowLabel", "ContextMenuGetShowLabel");
            properties.Add("getImage", "ContextMenuGetImage");
            properties.Add("getShowImage", "ContextMenuGetShowImage");

            // itemSize is the enum member's name from Size.ToString; if Size is never set, it is
            // the enum's zero value.
            properties.Add("itemSize", Size.ToString());
            return properties;
        }
        #endregion

        #region ICustomUiElement Implementation
        public override string GetXML()
        {
            var xmlBuilder = new StringBuilder();
            xmlBuilder.Append("<menu");

            // Concatenate XML Attributes
            ConcatenateProperties(xmlBuilder, GetProperties());

            // Close xml tag, since we want to put children code xml inside it
            xmlBuilder.Append(">");

            // Iterate through all child controls to get their XML
            foreach (var item in mControls)
            {
                // Entries that are not CustomUiElement instances are skipped, and an empty
                // collection yields an empty menu element.
                var control = item.Value as CustomUiElement;
                if (control != null)
                {
                    xmlBuilder.Append(control.GetXML());
                }
            }

            xmlBuilder.Append("</menu>");

            return xmlBuilder.ToString();
        }
        #endregion
    }
}
