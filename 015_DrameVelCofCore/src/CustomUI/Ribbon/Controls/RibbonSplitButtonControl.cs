using System;
using System.Collections.Generic;
using System.Text;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.CustomUI;
using DrameVel.Cof.Framework.Utils;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    /// <summary>
    /// The IRibbon, inheriting from IRibbonCommandControl, enables you to display the current state of a command, 
    /// enable and disable command  display specific images, and dynamically populate the control's child items.
    /// </summary>
    public class RibbonSplitButtonControl : RibbonSplitBaseControl, IRibbonSplitButtonControl
    {
        protected RibbonButtonControl _button;
        protected RibbonToggleButtonControl _toggleButton;

        public RibbonSplitButtonControl(string id) : base(id)
        {
        }

        public RibbonSplitButtonControl(IdMsoEnum id) : base(id)
        {
        }

        public RibbonSplitButtonControl(string id, RibbonId.IdTypeEnum iType) : base(id, iType)
        {
        }

        /// <summary>
        /// Tips come from the contained button, or else from the toggle button, and are null when
        /// neither is set; assignments are discarded.
        /// </summary>
        public override string Screentip
        {
            get
            {
                string t = null;
                if (_button != null)
                {
                    t = _button.Screentip;
                }
                else if (_toggleButton != null)
                {
                    t = _toggleButton.Screentip;
                }
                return t;
            }
            set {}
        }

        public override string Supertip
        {
            get
            {
                string t = null;
                if (_button != null)
                {
                    t = _button.Supertip;
                }
                else if (_toggleButton != null)
                {
                    t = _toggleButton.Supertip;
                }
                return t;
            }
            set { }
        }

        /// <summary>
        /// Do not auto export identifier, size and visibility of the passd control
        /// and remove label, markup, keytip, screentip, supertip, methods and image form the passed control.
        /// By assign a Control to this property, the size is automaticaly set to large.
        /// </summary>
        public IRibbonButtonControl Button
        {
            get { return _button; }
            // The assigned control stops emitting its visible and size attributes so that they do
            // not repeat the splitButton's own; a value that is not a RibbonButtonControl becomes
            // null, which then throws on the next statement.
            set { _button = value as RibbonButtonControl; _button.mIncludeVisible = false; _button.IgnoreSize = true; }
        }

        /// <summary>
        /// Do not auto export identifier, size and visibility of the passd control
        /// and remove label, markup, keytip, screentip, supertip, methods and image form the passed control.
        /// By assign a Control to this property, the size is automaticaly set to large.
        /// </summary>
        public IRibbonToggleButtonControl ToggleButton
        {
            get { return _toggleButton; }
            set { _toggleButton = value as RibbonToggleButtonControl; _toggleButton.mIncludeVisible = false; _toggleButton.IgnoreSize = true; }
        }
        
        /// <summary>
        /// a single,interactive item at the top of the split button menu.
        /// </summary>
        /// <param name="iControl"></param>
        public void AddControl(IRibbonButtonControl iControl)
        {
            RibbonButtonControl tmpControl = iControl as RibbonButtonControl;
            AddControl(tmpControl, false);
        }

        public void AddControl(RibbonCheckboxControl iControl)
        {
            AddControl(iControl, false);
        }

        public void AddControl(IRibbonDynamicMenuControl iControl)
        {
            RibbonDynamicMenuControl tmpControl = iControl as RibbonDynamicMenuControl;
            AddControl(tmpControl, false);
        }

        public void AddControl(IRibbonGalleryControl iControl)
        {
            RibbonGalleryControl tmpControl = iControl as RibbonGalleryControl;
            AddControl(tmpControl, false);
        }

        public void AddControl(IRibbonMenuControl iControl)
        {
            RibbonMenuControl tmpControl = iControl as RibbonMenuControl;
            AddControl(tmpControl, false);
        }

        public void AddControl(RibbonMenuSeparatorControl iControl)
        {
            // The visible callback is cleared here even though the base AddControl clears it
            // again.
            iControl.mIncludeVisible = false;
            AddControl(iControl, false);
        }

        public void AddControl(IRibbonSeparatorControl iControl)
        {
            AddControl(iControl as RibbonSeparatorControl, false);
        }

        public void AddControl(IRibbonSplitButtonControl iControl)
        {
            RibbonSplitButtonControl tmpControl = iControl as RibbonSplitButtonControl;
            AddControl(tmpControl, false);
        }

        public void AddControl(IRibbonToggleButtonControl iControl)
        {
            RibbonToggleButtonControl tmpControl = iControl as RibbonToggleButtonControl;
            AddControl(tmpControl, false);
        }

        /// <summary>
        /// The menu reuses the inner button's attributes with ".menu" appended to the id; with no
        /// button it falls back to the split button's own attributes.
        /// </summary>
        public override string GetXML()
        {
            StringBuilder sb = new StringBuilder();
            Dictionary<string, string> dic = GetProperties();

            sb.Append("<splitButton");
            ConcatenateProperties(sb, dic);
            sb.Append(">");

            if (_button != null)
            {

                dic = _button.GetProperties();
                sb.Append(_button.GetXML());
            }
            else if (_toggleButton != null)
            {
                dic = _toggleButton.GetProperties();
                sb.Append(_toggleButton.GetXML());
            }
            dic[CreateIdKey()] += ".menu";
            // onAction and getPressed belong to the button, so they are stripped from the menu.
            dic.Remove("onAction");
            dic.Remove("getPressed");
            dic.Remove("getDescription");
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

        private void OnActionHandler(ICustomUiElement iControl)
        {
            
        }
    }
}
