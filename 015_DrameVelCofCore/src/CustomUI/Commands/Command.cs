/*
 * Represents an Office command override addressed by a built-in Mso id and renders it as a
 * self-closing command element. The element's attributes are the inherited properties plus two
 * fixed callback names. The two Fire methods raise this object's events: one lets subscribers
 * refresh Enabled, the other lets them decide whether Office's default action is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Commands;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;

namespace DrameVel.Cof.Core.CustomUI.Commands
{
    public class Command : CustomUiElement, ICommand
    {
        #region Public Properties
        public bool Enabled { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// The enum member's name becomes the id text and is marked as an Mso id, so the command
        /// refers to a built-in Office control; Enabled starts as true.
        /// </summary>
        public Command(IdMsoEnum iCommandId) : base(new RibbonId(iCommandId.ToString(),
                                RibbonId.IdTypeEnum.Mso))
        {
            Enabled = true;
        }
        #endregion

        #region Implementation of ICustomUiElement
        public override string GetXML()
        {
            var xmlBuilder = new StringBuilder();
            xmlBuilder.Append("<command");

            ConcatenateProperties(xmlBuilder, GetProperties());

            xmlBuilder.Append("/>");

            return xmlBuilder.ToString();
        }

        public override Dictionary<String, string> GetProperties()
        {
            Dictionary<String, string> returnProperties = base.GetProperties();

            // Dictionary.Add throws if the base set already holds either key, so base properties
            // must not include getEnabled or onAction.
            returnProperties.Add("getEnabled", "CommandsGetEnabled");
            returnProperties.Add("onAction", "CommandsOnAction");

            return returnProperties;
        }
        #endregion

        #region ISupportGetEnabledCallback Implementation
        public event GetEnabledCallbackEventHandler GetEnabledCallback;
        public void FireGetEnabledCallbackEvent()
        {
            try
            {
                // The flag is raised only while handlers run and is cleared in the finally block,
                // so it resets even when a handler throws; the exception still reaches the caller.
                mIsCallbackRunning = true;
                if (GetEnabledCallback != null)
                {
                    GetEnabledCallback(this);
                }
            }
            finally
            {
                mIsCallbackRunning = false;
            }
        }
        #endregion

        #region ISupportCommandActionEvent Implementation
        /// <summary>
        /// Event triggered by FrontEnd SAP add-ins when used wants to execute command via quick access toolbar
        /// </summary>
        public event CommandActionEventHandler CommandAction;
        /// <summary>
        /// Fires the event CommandAction
        /// </summary>
        public void FireActionEvent(ref Boolean cCancelDefaultOfficeAction)
        {
            // With subscribers, each handler sees and may overwrite the ref flag, and the caller
            // gets the last value written; with none, the flag is forced to false whatever was
            // passed in.
            if (CommandAction != null)
            {
                CommandAction.Invoke(this, ref cCancelDefaultOfficeAction);
            }
            else
            {
                cCancelDefaultOfficeAction = false;
            }
        }
        #endregion
    }
}
