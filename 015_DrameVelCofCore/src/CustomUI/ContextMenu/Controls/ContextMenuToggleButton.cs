/*
 * Represents an internal context-menu toggle button that reuses its base button's attributes. It
 * replaces the onAction callback name with its own and adds a getPressed callback. Two Fire
 * methods raise its events: one passes the new pressed state to OnPressedAction subscribers, and
 * the other lets GetPressedCallback subscribers refresh Pressed, logging and rethrowing any
 * failure.
 */
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;
using System;
using System.Collections.Generic;
using System.Text;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu.Controls
{
    class ContextMenuToggleButton : ContextMenuButton,
        IContextMenuToggleButton
    {
        #region Properties
        public bool Pressed { get; set; }
        #endregion

        #region Contructors
        public ContextMenuToggleButton(RibbonId iId)
            : base(iId)
        { }
        #endregion

        #region Events
        public event PressedActionEventHandler OnPressedAction;
        #endregion

        #region ICustomUiElement Implementation
        public override string GetXML()
        {
            var xmlBuilder = new StringBuilder();
            xmlBuilder.Append("<toggleButton");

            // Concatenate XML Attributes
            ConcatenateProperties(xmlBuilder, GetProperties());

            xmlBuilder.Append("/>");

            return xmlBuilder.ToString();
        }
        #endregion

        #region Protected Properties
        public override Dictionary<String, string> GetProperties()
        {
            Dictionary<String, string> properties = base.GetProperties();
            // The indexer replaces an onAction entry the base may already hold, and Add is used
            // only when the key is absent, since Add throws on a duplicate key; getPressed, by
            // contrast, must not already be present.
            if (properties.ContainsKey("onAction"))
            {
                properties["onAction"] = "ContextMenuOnToggleButtonAction";
            }
            else
            {
                properties.Add("onAction", "ContextMenuOnToggleButtonAction");
            }
            properties.Add("getPressed", "ContextMenuGetPressed");
            return properties;
        }
        #endregion

        #region ISupportActionProperty Implemenation
        /// <summary>
        /// With no subscribers, the pressed state is dropped without effect.
        /// </summary>
        public void FireActionEvent(bool iPressed)
        {
            if (OnPressedAction != null)
            {
                OnPressedAction(this, iPressed);
            }
        }
        #endregion

        #region ISupportGetPressedCallback Implementation
        public event GetPressedCallbackEventHandler GetPressedCallback;
        public void FireGetPressedCallbackEvent()
        {
            try
            {
                // The flag is set only while handlers run and is cleared in finally, so a throwing
                // handler does not leave it set; the exception is logged with the Id and rethrown
                // with its stack trace.
                mIsCallbackRunning = true;
                if (GetPressedCallback != null)
                {
                    GetPressedCallback(this);
                }
            }
            catch (Exception ertException)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ertException,
                    "Error in GetPressedCallback of {0}", Id);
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
