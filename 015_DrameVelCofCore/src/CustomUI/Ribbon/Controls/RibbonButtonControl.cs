/*
 * Represents a ribbon button. It adds a description and an onAction callback to the image and
 * label state it inherits, and writes itself as a self-closing button element. FireActionEvent
 * passes a click on to OnButtonAction subscribers without the try/catch used by the callback fire
 * methods. GetOffice2010XML builds a variant of the same element for the Office 2010 output path:
 * it is optionally marked isDefinitive, has no getSize, and lacks the keys that
 * ConcatenateOffice2010Properties filters out.
 */
using System.Text;
using System.Collections.Generic;

using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    /// <summary>
    /// This Class repesents a CustomUI Ribbon object of Type Button
    /// </summary>
    /// 
    public class RibbonButtonControl : RibbonBaseExControl, IRibbonButtonControl,
                                       ISupportDescriptionProperty, ISupportOnButtonActionEvent
    {
        /// <summary>
        /// Protected so subclasses can read it directly; the ribbon gets it through the
        /// getDescription callback.
        /// </summary>
        protected string mDescription;

        ///////////////////////////////////////////////////////////////////////
        public RibbonButtonControl(string id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonButtonControl(IdMsoEnum id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonButtonControl(string id, RibbonId.IdTypeEnum iType)
          : base(id, iType)
        {
        }
        #region Events
        ///////////////////////////////////////////////////////////////////////
        /// <summary>
        ///  occurs when control has been invoked
        /// </summary>
        public event ButtonActionEventHandler OnButtonAction = null;

        ///////////////////////////////////////////////////////////////////////
       /// <summary>
       ///  Fires the Button event
       /// </summary>
        public void FireActionEvent()
        {
            // raise Button Event
            if (OnButtonAction != null)
            {
                // Fire the event via the delegate
                OnButtonAction(this);
            }
        }
        #endregion Events

        ///////////////////////////////////////////////////////////////////////
        public string Description
        {
            get
            {
                return mDescription;
            }
            set
            {
                // Strings compare by value; unchanged text returns without invalidation.
                if (mDescription == value)
                {
                    return;
                }
                mDescription = value;
                FireInvalidationRequiredEvent();
            }
        }


        ///////////////////////////////////////////////////////////////////////
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> properties = base.GetProperties();

            // onAction names the click callback and getDescription the description callback; both
            // are callback names, not literal values.
            properties.Add("getDescription", "GetDescription");
            properties.Add("onAction", "OnButtonAction");

            return properties;
        }

        ///////////////////////////////////////////////////////////////////////
        public override string GetXML()
        {
            // initialize a string builder with an initial capacity
            StringBuilder controlBegin = new StringBuilder(512);
            controlBegin.Append("<button");
            ConcatenateProperties(controlBegin, GetProperties());
            // Self-closing, because a button has no child elements.
            controlBegin.Append("/>");

            return controlBegin.ToString();
        }

        ///////////////////////////////////////////////////////////////////////
        public override string GetOffice2010XML(bool iAddIsDefinitive)
        {
            // initialize a string builder with an initial capacity
            StringBuilder controlBegin = new StringBuilder(512);
            controlBegin.Append("<button");

            // A fresh dictionary from GetProperties, so adding and removing keys here does not
            // affect the one GetXML builds.
            Dictionary<string, string> properties = GetProperties();
            if (iAddIsDefinitive == true)
            {
                // isDefinitive is added only on request, and only in this 2010 output.
                properties.Add("isDefinitive", "true");
            }
            // Dictionary.Remove returns false and does nothing when the key is absent, e.g. when
            // IgnoreSize already left getSize out.
            properties.Remove("getSize");

            // Example: getEnabled, getLabel, getShowImage, getShowLabel, getDescription and
            // onAction come out as getEnabled, getLabel and onAction only, because the 2010
            // concatenation drops the show and description keys.
            ConcatenateOffice2010Properties(controlBegin, properties);

            controlBegin.Append("/>");

            return controlBegin.ToString();
        }
    }
}
