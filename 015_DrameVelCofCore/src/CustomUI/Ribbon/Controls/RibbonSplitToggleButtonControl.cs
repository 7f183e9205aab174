/*
 * Builds a split button whose top half is a toggle button and whose drop-down menu lists the added
 * child controls. Children pass through the protected AddControl of the split base. That method
 * marks separators as menu separators and sets IgnoreSize on children that support it. Tips are
 * read through from the assigned toggle button. GetXML nests the toggle button and a derived menu
 * inside one splitButton element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    public class RibbonSplitToggleButtonControl : RibbonSplitBaseControl
    {
        protected RibbonToggleButtonControl mToggleButton;

        public RibbonSplitToggleButtonControl(string id) : base(id)
        {
        }

        public RibbonSplitToggleButtonControl(IdMsoEnum id) : base(id)
        {
        }

        public RibbonSplitToggleButtonControl(string id, RibbonId.IdTypeEnum iType) : base(id, iType)
        {
        }

        /// <summary>
        /// Do not auto export identifier, size and visibility of the passd control
        /// and remove label, markup, keytip, screentip, supertip, methods and image form the passed control.
        /// By assign a Control to this property, the size is automaticaly set to large.
        /// </summary>
        public RibbonToggleButtonControl ToggleButton
        {
            get { return mToggleButton; }
            // The value must not be null, because its members are written straight away. After
            // assignment, the button's own output leaves out visibility and size.
            set { mToggleButton = value; mToggleButton.mIncludeVisible = false; mToggleButton.IgnoreSize = true; }
        }

        /// <summary>
        /// Returns the toggle button's screentip, or null when no toggle button is assigned.
        /// Assignments are ignored.
        /// </summary>
        public override string Screentip
        {
            get
            {
                string t = null;
                if (mToggleButton != null)
                {
                    t = mToggleButton.Screentip;
                }
                return t;
            }
            set { }
        }

        public override string Supertip
        {
            get
            {
                string t = null;
                if (mToggleButton != null)
                {
                    t = mToggleButton.Supertip;
                }
                return t;
            }
            set { }
        }

        public void AddControl(RibbonButtonControl iControl)
        {
            AddControl(iControl, false);
        }

        public void AddControl(RibbonCheckboxControl iControl)
        {
            AddControl(iControl, false);
        }

        public void AddControl(RibbonDynamicMenuControl iControl)
        {
            AddControl(iControl, false);
        }

        public void AddControl(RibbonGalleryControl iControl)
        {
            AddControl(iControl, false);
        }

        public void AddControl(RibbonMenuControl iControl)
        {
            AddControl(iControl, false);
        }

        public void AddControl(RibbonSeparatorControl iControl)
        {
            // Marks the separator so that its GetXML writes menuSeparator inside the menu. The
            // base AddControl also sets this flag.
            iControl.mIsMenuSeparator = true;
            AddControl(iControl, false);
        }

        public void AddControl(RibbonMenuSeparatorControl iControl)
        {
            iControl.mIsMenuSeparator = true;
            AddControl(iControl, false);
        }

        public void AddControl(RibbonSplitButtonControl iControl)
        {
            AddControl(iControl, false);
        }

        public void AddControl(RibbonToggleButtonControl iControl)
        {
            AddControl(iControl, false);
        }
        
        public override string GetXML()
        {
            StringBuilder sb = new StringBuilder();
            Dictionary<string, string> dic = GetProperties();

            sb.Append("<splitButton");
            ConcatenateProperties(sb, dic);
            sb.Append(">");

            if (mToggleButton != null)
            {
                sb.Append(mToggleButton.GetXML());
                // The menu takes the toggle button's properties. Without a toggle button it reuses
                // this control's dictionary, which can be changed at this point because the
                // splitButton tag has already been written from it.
                dic = mToggleButton.GetProperties();
            }
            // Adding the suffix keeps the menu id distinct from the button it copies, for example
            // "Bold" becomes "Bold.menu". The removals keep the button's click, description and
            // pressed callbacks off the menu.
            dic[CreateIdKey()] += ".menu";
            dic.Remove("onAction");
            dic.Remove("getDescription");
            dic.Remove("getPressed");
            sb.Append("<menu");
            ConcatenateProperties(sb, dic);
            sb.Append(">");
            foreach (KeyValuePair<String, RibbonControl> kvp in mControls)
            {
                sb.Append(kvp.Value.GetXML());
            }
            sb.Append("</menu>");
            sb.Append("</splitButton>");
            return sb.ToString();
        }
    }
}
