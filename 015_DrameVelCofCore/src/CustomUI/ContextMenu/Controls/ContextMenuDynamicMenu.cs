/*
 * Models a context-menu dynamic menu whose children are not embedded in its own markup. GetXML
 * writes a self-closing dynamicMenu tag carrying callback names, including getContent, with
 * invalidateContentOnDrop set to true. GetContent produces the menu's content separately by
 * wrapping the child controls' XML in a standalone menu document. FireGetContentCallbackEvent lets
 * subscribers react before that content is needed, and it logs and rethrows any failure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu.Controls
{
    public class ContextMenuDynamicMenu : ContextMenuControlContainer, IContextMenuDynamicMenu
    {
        #region Property
        public string Label { get; set; }

        public ImageMsoProperty ImageMso { get; set; }

        public Image Image { get; set; }

        public bool ShowImage { get; set; }

        public bool ShowLabel { get; set; }

        public string Screentip { get; set; }

        public string Supertip { get; set; }

        public string Description { get; set; }

        #endregion

        #region Constructors
        public ContextMenuDynamicMenu(RibbonId iId) :
             base(iId, null)
        {

        }
        #endregion

        #region Protected Methods and Functions
        public override Dictionary<String, string> GetProperties()
        {
            // Each entry goes through Dictionary.Add, which throws on a key the base set already
            // holds; the "true" for invalidateContentOnDrop is a literal value, not a callback
            // name.
            Dictionary<String, string> properties = base.GetProperties();
            properties.Add("getLabel", "ContextMenuGetLabel");
            properties.Add("getScreentip", "ContextMenuGetScreentip");
            properties.Add("getSupertip", "ContextMenuGetSupertip");
            properties.Add("getDescription", "ContextMenuGetDescription");
            properties.Add("getShowLabel", "ContextMenuGetShowLabel");
            properties.Add("getImage", "ContextMenuGetImage");
            properties.Add("getShowImage", "ContextMenuGetShowImage");
            properties.Add("getContent", "ContextMenuGetContent");
            properties.Add("invalidateContentOnDrop", "true");
            return properties;
        }
        #endregion

        #region ICustomUiElement Implementation
        public override string GetXML()
        {
            var xmlBuilder = new StringBuilder();
            xmlBuilder.Append("<dynamicMenu");

            // Concatenate XML Attributes
            ConcatenateProperties(xmlBuilder, GetProperties());

            xmlBuilder.Append("/>");

            return xmlBuilder.ToString();
        }
        #endregion

        #region Implementation of IContextMenuDynamicMenu
        /// <summary>
        /// Returns XML for dynamic menu composed of controls from <code>mControls</code>
        /// </summary>
        public string GetContent(OfficeApplicationEnum iOfficeApplicationEnum)
        {
            var xmlBuilder = new StringBuilder();
            // The result is a separate document, so it declares the default namespace and the x
            // prefix itself instead of inheriting them from the outer markup.
            xmlBuilder.Append("<menu xmlns=\"http://schemas.microsoft.com/office/2009/07/customui\" ");
            xmlBuilder.Append("xmlns:x=\"");
            // The x prefix value depends on the application: PowerPoint and Word each get their
            // own value, and every other enum value falls through to the last branch.
            if (iOfficeApplicationEnum == OfficeApplicationEnum.PowerPoint)
            {
                xmlBuilder.Append("SapPptAddIn");
            }
            else if (iOfficeApplicationEnum == OfficeApplicationEnum.Word)
            {
                xmlBuilder.Append("SapWordAddIn");
            }
            else
            {
                xmlBuilder.Append("SapExcelAddIn");
            }
            xmlBuilder.Append("\">");

            // Iterate through all child controls to get their XML
            foreach (var item in mControls)
            {
                // Children that are not CustomUiElement instances are skipped without error; the
                // rest are written in the enumeration order of mControls, and no children yields
                // an empty menu element.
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

        #region ISupportGetContentCallback Implementation
        public event GetContentCallbackEventHandler GetContentCallback;
        public void FireGetContentCallbackEvent()
        {
            try
            {
                // The flag is set only while handlers run and is cleared in finally, so it does
                // not stay set after a failing handler.
                mIsCallbackRunning = true;
                if (GetContentCallback != null)
                {
                    GetContentCallback(this);
                }
            }
            catch (Exception ertException)
            {
                // The failure is logged with this element's Id, then rethrown with a bare throw so
                // the original stack trace is kept.
                TraceLog.Error(FrameworkLogCategory.Default, ertException,
                    "Error in GetContentCallback of {0}", Id);
                throw;
            }
            finally
            {
                mIsCallbackRunning = false;
            }
        }
        #endregion
    }
}
