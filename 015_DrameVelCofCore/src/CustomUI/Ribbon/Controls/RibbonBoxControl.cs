/*
 * Models a ribbon box: a container that lays out its children horizontally or vertically and
 * writes them nested inside a box element. The style is fixed at construction in mBoxStyle, which
 * GetProperties turns into the boxStyle attribute. Typed AddControl overloads limit which controls
 * may be nested, boxes included, and add without invalidation. GetXML writes the opening tag with
 * all properties, then each child's own XML in mControls order, then the closing tag.
 */
using System.Collections.Generic;
using System.Text;

using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    public class RibbonBoxControl : RibbonContainerControl
    {
        /// <summary>
        /// ToString() of a member is used directly as the attribute value, so these lowercase names
        /// are exactly what appears in the XML, e.g. boxStyle="vertical".
        /// </summary>
        public enum BoxStyleEnum
        {
            horizontal, vertical
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonBoxControl(string id, BoxStyleEnum iBoxStyle)
          : base(id)
        {
            mBoxStyle = iBoxStyle;
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonBoxControl(IdMsoEnum id, BoxStyleEnum iBoxStyle)
          : base(id)
        {
            mBoxStyle = iBoxStyle;
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonBoxControl(string id, BoxStyleEnum iBoxStyle, RibbonId.IdTypeEnum iType)
          : base(id, iType)
        {
            mBoxStyle = iBoxStyle;
        }

        #region Navigation / Modification
        ///////////////////////////////////////////////////////////////////////
        public void AddControl(RibbonBoxControl iControl)
        {
            // A box may hold another box, so nesting can go to any depth; GetXML recurses through
            // each child's GetXML.
            AddControl(iControl, false);
        }

        public void AddControl(RibbonButtonControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonButtonGroupControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonCheckboxControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonComboBoxControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonDropDownControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonDynamicMenuControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonEditBoxControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonGalleryControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonLabelControl iControl)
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
        #endregion Navigation / Modification

        ///////////////////////////////////////////////////////////////////////
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> properties = base.GetProperties();

            properties.Add("boxStyle", mBoxStyle.ToString());

            return properties;
        }

        ///////////////////////////////////////////////////////////////////////
        public override string GetXML()
        {
            // initialize a string builder with an initial capacity
            StringBuilder containerBegin = new StringBuilder(256);
            containerBegin.Append("<box");
            ConcatenateProperties(containerBegin, GetProperties());
            containerBegin.Append(">");

            // initialize a string builder with an initial capacity
            StringBuilder containerEnd = new StringBuilder(256);
            containerEnd.Append("</box>");

            StringBuilder combinedControls = new StringBuilder(256);

            // Children are written in mControls enumeration order; an empty box still yields an
            // opening and a closing box tag.
            foreach (KeyValuePair<string, RibbonControl> controlInstance in mControls)
            {
                combinedControls.Append(controlInstance.Value.GetXML());
            }

            // Example: a vertical box holding one button gives <box ...
            // boxStyle="vertical"><button .../></box>, with the attribute text produced by
            // ConcatenateProperties.
            return containerBegin.ToString() + combinedControls.ToString() + containerEnd.ToString();
        }

        #region SubElements
        /// <summary>
        /// All three constructors assign mBoxStyle, so this initial value is always replaced by the
        /// constructor argument.
        /// </summary>
        private BoxStyleEnum mBoxStyle = BoxStyleEnum.horizontal;
        #endregion SubElements
    }
}
