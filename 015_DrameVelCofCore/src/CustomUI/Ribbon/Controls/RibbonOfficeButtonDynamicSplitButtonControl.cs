/*
 * Renders a dynamic split button as list XML in the style of the Office Button. GetXML writes
 * either a splitButton that wraps the base button and a menu, or a bare menu when no button is
 * set, and appends the child controls in mControls order. GetOffice2010XML instead writes a menu
 * that holds one menuGroup, in which each child is flattened into a button element marked
 * definitive. The two write-only properties only set the flags that control large item icons and
 * the group header in that output.
 */
using System.Collections.Generic;
using System.Text;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.CustomUI;
using System;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    /// <summary>
    /// Defines a list control that exactly looks like the other typical OfficeButton list
    /// which provides columns and has a definitive header
    /// </summary>
    public class RibbonOfficeButtonDynamicSplitButtonControl : RibbonDynamicSplitButtonControl
    {
        public RibbonOfficeButtonDynamicSplitButtonControl(string id, Int32 iMaxItem) : base(id, iMaxItem)
        {

        }

        /// <summary>
        /// Show large icons for the list items? 
        /// </summary>
        public bool UseLargeIcons
        {
            // Write-only. GetXML (when there is no button) and GetOffice2010XML read this flag and
            // emit itemSize="large" when it is set.
            set { mUseLargeIcons = value; }
        }

        /// <summary>
        /// Show the MenuGroupHeader for the list? 
        /// </summary>
        public bool ShowMenuGroupHeader
        {
            // Write-only. Only GetOffice2010XML reads it; when set, a getLabel callback named
            // GetMenuGroupText is added to the menuGroup.
            set { mShowMenuGroupHeader = value; }
        }
        
        public override string GetXML()
        {
            StringBuilder sb = new StringBuilder();
            Dictionary<string, string> dic = GetProperties();
            if (mButton != null)
            {
                sb.Append("<splitButton");
                ConcatenateProperties(sb, dic);
                sb.Append(">");
                sb.Append(mButton.GetXML());

                // From here on the menu is built from the button's properties rather than this
                // control's, so its id must be made distinct. For example, an id value of "Recent"
                // becomes "Recent.menu".
                dic = mButton.GetProperties();
                dic[CreateIdKey()] += ".menu";
            }
            else
            {
                if (mUseLargeIcons)
                    dic.Add("itemSize", "large");
                if (Label != null)
                    dic.Add("getLabel", "GetLabel");
                if (mImage != null)
                    dic.Add("getImage", "GetImage");
            }

            // Both branches drop the click and description callbacks, so the menu element never
            // carries them.
            dic.Remove("onAction");
            dic.Remove("getDescription");

            if (Title != null)
                dic.Add("getTitle", "GetTitle");
           

            sb.Append("<menu");
            ConcatenateProperties(sb, dic);
            sb.Append(">");
            foreach (KeyValuePair<String, RibbonControl> kvp in mControls)
            {
                sb.Append(kvp.Value.GetXML());
            }
            sb.Append("</menu>");
            if (mButton != null)
                sb.Append("</splitButton>");
            return sb.ToString();
        }

        public override string GetOffice2010XML(Boolean AddIsDefinitive)
        {
            StringBuilder sb = new StringBuilder();
            Dictionary<string, string> dicSplitProperties = GetProperties();
            dicSplitProperties.Remove("insertAfterMso");
            dicSplitProperties.Remove("getShowLabel");
            dicSplitProperties.Add("getLabel", "GetLabel");
            dicSplitProperties.Add("getImage", "getImage");
            sb.Append("<menu");
            ConcatenateProperties(sb, dicSplitProperties);
            sb.Append(">");

            Dictionary<string, string> _dicMenuGroupProperties = new Dictionary<string, string>();
            // The group id is this control's id with a suffix added, for example "Recent" becomes
            // "Recent.menugroup".
            _dicMenuGroupProperties.Add(CreateIdKey(), GetProperties()[CreateIdKey()] + ".menugroup");
            if (mShowMenuGroupHeader)
                _dicMenuGroupProperties.Add("getLabel", "GetMenuGroupText");

            if(mUseLargeIcons)
                _dicMenuGroupProperties.Add("itemSize", "large");

            sb.Append("<menuGroup");
            ConcatenateProperties(sb, _dicMenuGroupProperties);
            sb.Append(">");
            foreach (KeyValuePair<String, RibbonControl> kvp in mControls)
            {
                // Each child is written from its property dictionary alone, not from its own
                // GetXML, so nested children are not emitted. Tip and show callbacks are dropped,
                // and isDefinitive is forced to true.
                Dictionary<string, string> dic = kvp.Value.GetProperties();
                dic.Remove("getScreentip");
                dic.Remove("getSupertip");
                dic.Remove("getShowImage");
                dic.Remove("getShowLabel");
                dic.Add("isDefinitive", "true");

                sb.Append("<button ");
                ConcatenateProperties(sb, dic);

                sb.Append("/>");
            }
            sb.Append("</menuGroup>");
            sb.Append("</menu>");
            return sb.ToString();
        }
    }
}
