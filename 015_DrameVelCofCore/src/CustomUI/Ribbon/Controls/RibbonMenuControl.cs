using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.CustomUI;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    /// <summary>
    /// A menu that emits its children inside a single menu element and adds description and size
    /// callbacks to the inherited attributes.
    /// </summary>
    public class RibbonMenuControl : RibbonBaseMenuControl, IRibbonMenuControl, ISupportDescriptionProperty, ISupportSizeProperty, ISupportIgnoreSizeProperty
    {
        /// <summary>
        /// Describes the screentip to be displayed when the user hovers or focuses on the menu. 
        /// </summary>
        protected String mDescription;

        protected SizePropertyEnum mSize = SizePropertyEnum.normal;

        /// <summary>
        /// Gets or sets describes the screentip to be displayed when the user hovers or focuses on the menu.
        /// </summary>
        public string Description
        {
            get { return mDescription; }
            set
            {
                // Setting the same value again returns early, so no refresh is requested when
                // nothing changed.
                if (mDescription == value)
                    return;
                mDescription = value;
                FireInvalidationRequiredEvent();
            }
        }

        /// <summary>
        /// If the size is large, all next controls are placed on a new line.
        /// If the size is normal, the controls are placed in the current line.
        /// </summary>
        public SizePropertyEnum Size
        {
            get { return mSize; }
            set
            {
                // An unchanged size returns early and fires no invalidation.
                if (mSize == value)
                    return;
                mSize = value;
                FireInvalidationRequiredEvent();
            }
        }

        /// <summary>
        /// When container of a control that should also has specific size properties (at least Listed in ISupportSizeProperty) 
        /// than this property you will hide these size properties in control XML.
        /// Example: SplitButton, the conatined controls through in IRibbonSplitButton shoud also be Button or not IRibbonToggleButton.
        /// </summary>
        public bool IgnoreSize { get; set; }


        public RibbonMenuControl(string id) : base(id)
        {
        }

        public RibbonMenuControl(IdMsoEnum id) : base(id)
        {
        }

        public RibbonMenuControl(string id, RibbonId.IdTypeEnum iType) : base(id, iType)
        {
        }

        /// <summary>
        /// The base attributes come first; getDescription is always added, while getSize is left
        /// out when IgnoreSize is set, which happens when a split button contains this menu.
        /// </summary>
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> dic = base.GetProperties();
            // Dictionary.Add throws if the base already holds this key, so the base must never
            // emit getDescription itself.
            dic.Add("getDescription", "GetDescription");
            if (!IgnoreSize)
            {
                dic.Add("getSize", "GetSize");
            }
            return dic;
        }

        /// <summary>
        /// Each overload routes its child through AddControl without firing a state change event.
        /// </summary>
        public void AddControl(RibbonBoxControl iControl)
        {
            AddControl(iControl, false);
        }

        public void AddControl(IRibbonButtonControl iControl)
        {
            // A cast with "as" yields null for an implementation that is not a
            // RibbonButtonControl, and that null is passed on unchanged.
            RibbonButtonControl tmpControl = iControl as RibbonButtonControl;
            AddControl(tmpControl, false);
        }

        public void AddControl(IRibbonCheckBoxControl iControl)
        {
            RibbonCheckboxControl tmpControl = iControl as RibbonCheckboxControl;
            AddControl(tmpControl, false);
        }

        public void AddControl(RibbonButtonGroupControl iControl)
        {
            AddControl(iControl, false);
        }

        public void AddControl(RibbonComboBoxControl iControl)
        {
            AddControl(iControl, false);
        }

        public void AddControl(RibbonDialogBoxLauncherControl iControl)
        {
            AddControl(iControl, false);
        }

        public void AddControl(IRibbonDropDownControl iControl)
        {
            RibbonDropDownControl tmpControl = iControl as RibbonDropDownControl;
            AddControl(tmpControl, false);
        }

        public void AddControl(IRibbonDynamicMenuControl iControl)
        {
            RibbonDynamicMenuControl tmpControl = iControl as RibbonDynamicMenuControl;
            AddControl(tmpControl, false);
        }

        public void AddControl(RibbonEditBoxControl iControl)
        {
            AddControl(iControl, false);
        }

        public void AddControl(IRibbonGalleryControl iControl)
        {
            RibbonGalleryControl tmpControl = iControl as RibbonGalleryControl;
            AddControl(tmpControl, false);
        }

        public void AddControl(RibbonLabelControl iControl)
        {
            AddControl(iControl, false);
        }

        public void AddControl(IRibbonMenuSeparatorControl iControl)
        {
            // The separator is passed without setting mIsMenuSeparator here, so it is rendered by
            // its own GetXML as a menuSeparator element.
            AddControl(iControl as RibbonMenuSeparatorControl, false);
        }

        public void AddControl(IRibbonSplitButtonControl iControl)
        {
            RibbonSplitButtonControl tmpControl = iControl as RibbonSplitButtonControl;
            AddControl(tmpControl, false);
        }

        public void AddControl(IRibbonDynamicSplitButtonControl iControl)
        {
            RibbonDynamicSplitButtonControl tmpControl = iControl as RibbonDynamicSplitButtonControl;
            AddControl(tmpControl, false);
        }

        public void AddControl(IRibbonToggleButtonControl iControl)
        {
            RibbonToggleButtonControl tmpControl = iControl as RibbonToggleButtonControl;
            AddControl(tmpControl, false);
        }

        public void AddControl(IRibbonSeparatorControl iControl)
        {
            RibbonSeparatorControl tmpControl = iControl as RibbonSeparatorControl;
            AddControl(tmpControl, false);
        }

        /// <summary>
        /// Children are written in the enumeration order of mControls, each one producing its own
        /// complete element.
        /// </summary>
        public override string GetXML()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<menu");
            ConcatenateProperties(sb, GetProperties());
            sb.Append(">");
            foreach (KeyValuePair<String, RibbonControl> kvp in mControls)
            {
                sb.Append(kvp.Value.GetXML());
            }
            sb.Append("</menu>");
            return sb.ToString();
        }
    }
}
