/*
 * Represents a ribbon check box: it adds a pressed state, a description and a pressed-action event
 * to the base control, and writes itself as a self-closing checkBox element. Pressed and
 * Description invalidate only on change. Their values reach the ribbon through the getPressed and
 * getDescription callbacks declared in GetProperties. Because it derives from RibbonBaseControl
 * rather than the Ex variant, no image, size or show flags are written, and IgnoreSize handling in
 * containers leaves it untouched.
 */
using System.Collections.Generic;
using System.Text;

using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    /// <summary>
    /// This Class repesents a CustomUI Ribbon object of Type Checkbox
    /// </summary>
    /// 
    public class RibbonCheckboxControl : RibbonBaseControl, IRibbonCheckBoxControl,
                                         ISupportDescriptionProperty, ISupportPressedProperty,
                                         ISupportOnPressedActionEvent
    {
        /// <summary>
        /// Unchecked at start. FireActionEvent hands the new state to handlers but does not store
        /// it here, so Pressed changes only through its setter.
        /// </summary>
        private bool mPressed = false;
        protected string mDescription;

        ///////////////////////////////////////////////////////////////////////
        #region Events
        ///////////////////////////////////////////////////////////////////////
        /// <summary>
        ///  occurs when control has been invoked
        /// </summary>
        public event PressedActionEventHandler OnPressedAction = null;

        ///////////////////////////////////////////////////////////////////////
       /// <summary>
       ///  Fires the Checkbox event
       /// </summary>
        public void FireActionEvent(bool iPressed)
        {
            // raise Checkbox Event
            if (OnPressedAction != null)
            {
                // Fire the event via the delegate
                OnPressedAction(this, iPressed);
            }
        }
        #endregion Events

        ///////////////////////////////////////////////////////////////////////
        public RibbonCheckboxControl(string id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonCheckboxControl(IdMsoEnum id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonCheckboxControl(string id, RibbonId.IdTypeEnum iType)
          : base(id, iType)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public bool Pressed
        {
            get
            {
                return mPressed;
            }
            set
            {
                // An equal value returns early with no invalidation.
                if (mPressed == value)
                {
                    return;
                }
                mPressed = value;
                FireInvalidationRequiredEvent();
            }
        }

        ///////////////////////////////////////////////////////////////////////
        public string Description
        {
            get
            {
                return mDescription;
            }
            set
            {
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

            properties.Add("getDescription", "GetDescription");
            properties.Add("getPressed", "GetPressed");
            // The callback name here is OnCheckboxAction, not the OnButtonAction used by
            // RibbonButtonControl.
            properties.Add("onAction", "OnCheckboxAction");

            return properties;
        }

        ///////////////////////////////////////////////////////////////////////
        public override string GetXML()
        {
            // initialize a string builder with an initial capacity
            StringBuilder controlBegin = new StringBuilder(256);
            controlBegin.Append("<checkBox");
            ConcatenateProperties(controlBegin, GetProperties());
            // This class does not override GetOffice2010XML.
            controlBegin.Append("/>");

            return controlBegin.ToString();
        }
    }
}
