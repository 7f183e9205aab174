using System.Text;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu.Controls
{
    /// <summary>
    /// Represents a checkbox in the context menu.
    /// In principle this class is similar to Ribbon.Controls.RibbonCheckBox.
    /// But it inherits from a different base class, and offers different helper functions.
    /// </summary>
    public class ContextMenuCheckBox : ContextMenuControl, IContextMenuCheckBox
    {
        #region Properties
        /// <summary>
        /// The values below reach the host only through the getLabel, getPressed and other
        /// callbacks registered in GetProperties.
        /// </summary>
        public string Label { get; set; }
        public string Screentip { get; set; }
        public string Supertip { get; set; }

        public string Description { get; set; }

        public bool Pressed { get; set; }
        #endregion

        public event PressedActionEventHandler OnPressedAction;

        /// <summary>
        /// Default constructor to create a checkbox for a ribbon control.
        /// </summary>
        /// <param name="iId">The contorl's id</param>
        public ContextMenuCheckBox(RibbonId iId)
            : base(iId, null)
        {
        }

        /// <summary>
        /// Get xml representation
        /// </summary>
        /// <returns></returns>
        public override string GetXML()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<checkBox");
            ConcatenateProperties(sb, GetProperties());
            sb.Append("/>");

            return sb.ToString();
        }

        /// <summary>
        /// Unlike the button, the checkbox always keeps the getVisible callback from the base
        /// class.
        /// </summary>
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> result = base.GetProperties();
            result.Add("getLabel", "ContextMenuGetLabel");
            result.Add("getScreentip", "ContextMenuGetScreentip");
            result.Add("getSupertip", "ContextMenuGetSupertip");
            result.Add("getDescription", "ContextMenuGetDescription");
            result.Add("getPressed", "ContextMenuGetPressed");

            result.Add("onAction", "ContextMenuOnCheckBoxAction");

            return result;
        }

        /// <summary>
        /// Fire it manually 
        /// </summary>
        public void FireActionEvent(bool iPressed)
        {
            // The pressed state is handed to handlers as given; it does not update Pressed.
            OnPressedAction?.Invoke(this, iPressed);
        }
    }
}
