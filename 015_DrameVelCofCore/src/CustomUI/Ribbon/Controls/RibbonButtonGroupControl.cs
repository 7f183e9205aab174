/*
 * Represents a ribbon button group: a container whose typed AddControl overloads admit only
 * button-like controls, menus and galleries. Its GetXML writes those children nested inside a
 * buttonGroup element, in mControls order. Each added control that supports IgnoreSize is marked,
 * so its getSize attribute is left out of the XML. Unlike RibbonBoxControl, it adds no properties
 * of its own.
 */
using System.Collections.Generic;
using System.Text;

using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    public class RibbonButtonGroupControl : RibbonContainerControl
    {
        ///////////////////////////////////////////////////////////////////////
        public RibbonButtonGroupControl(string id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonButtonGroupControl(IdMsoEnum id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonButtonGroupControl(string id, RibbonId.IdTypeEnum iType)
          : base(id, iType)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public override string GetXML()
        {
            // initialize a string builder with an initial capacity
            StringBuilder containerBegin = new StringBuilder(256);
            containerBegin.Append("<buttonGroup");
            ConcatenateProperties(containerBegin, GetProperties());
            containerBegin.Append(">");

            // initialize a string builder with an initial capacity
            StringBuilder containerEnd = new StringBuilder(256);
            containerEnd.Append("</buttonGroup>");

            StringBuilder combinedControls = new StringBuilder(256);

            // Children render through their own GetXML; controls added here carry no getSize
            // because AddControl set IgnoreSize on them.
            foreach (KeyValuePair<string, RibbonControl> controlInstance in mControls)
            {
                combinedControls.Append(controlInstance.Value.GetXML());
            }

            // An empty group still produces an opening and a closing buttonGroup tag.
            return containerBegin.ToString() + combinedControls.ToString() + containerEnd.ToString();
        }


        #region Navigation / Modification
        public void AddControl(RibbonButtonControl iControl)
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
        public void AddControl(RibbonSplitButtonControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonDynamicSplitButtonControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonToggleButtonControl iControl)
        {
            AddControl(iControl, false);
        }

        /// <summary>
        /// All typed overloads end here with invalidation off; the flag is set before delegating,
        /// so the child's later GetProperties omits getSize.
        /// </summary>
        protected internal override void AddControl(RibbonControl itemControl, bool iFireStateChangeEvent)
        {
            //in AddControl( button in a ButtonGroup) button icons will not be shown.
            ISupportIgnoreSizeProperty supportIgnoreSize = itemControl as ISupportIgnoreSizeProperty;
            if (supportIgnoreSize != null)
            {
                supportIgnoreSize.IgnoreSize = true;
            }

            // The base skips a control whose Id is already present, keeping the first one;
            // otherwise it makes this group the control's Parent.
            base.AddControl(itemControl, iFireStateChangeEvent);
        }

        #endregion Navigation / Modification
    }
}
