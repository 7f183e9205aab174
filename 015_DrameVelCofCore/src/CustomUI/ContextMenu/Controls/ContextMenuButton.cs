using System.Text;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu.Controls
{
    /// <summary>
    /// Represents a button in the context menu.
    /// In principle this class is similar to Ribbon.Controls.RibbonButton.
    /// But it inherits from a different base class (ContextMenuControl), and offers different helper functions.
    /// </summary>
    public class ContextMenuButton : ContextMenuControl, IContextMenuButton
    {
        #region Properties
        /// <summary>
        /// The values below are not written into the markup; the host reads them through the
        /// getLabel, getImage and other callbacks listed in GetProperties.
        /// </summary>
        public string Label { get; set; }
        public string Screentip { get; set; }
        public string Supertip { get; set; }

        public ImageMsoProperty ImageMso { get; set; }
        public System.Drawing.Image Image { get; set; }

        public bool ShowImage { get; set; }
        public bool ShowLabel { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Set this property to true if the inherited visible property of the control shall not be used.
        /// Inside the interface, visibility is always controlled via the API-enabled/visibleByApi mechanism.
        /// </summary>
        public bool SupressVisibleProperty
        {
            get;
            set;
        }
        #endregion

        public event ButtonActionEventHandler OnButtonAction;

        /// <summary>
        /// Default constructor to create a button for a ribbon control.
        /// </summary>
        /// <param name="iId">The contorl's id</param>
        public ContextMenuButton(RibbonId iId)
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

            sb.Append("<button");
            ConcatenateProperties(sb, GetProperties());
            sb.Append("/>");

            return sb.ToString();
        }

        /// <summary>
        /// Each callback name is added with Add, so if a base class already put in any of these
        /// keys, Add throws ArgumentException.
        /// </summary>
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> result = base.GetProperties();
            result.Add("getLabel", "ContextMenuGetLabel");
            result.Add("getScreentip", "ContextMenuGetScreentip");
            result.Add("getSupertip", "ContextMenuGetSupertip");
            result.Add("getDescription", "ContextMenuGetDescription");
            result.Add("getShowLabel", "ContextMenuGetShowLabel");
            result.Add("getImage", "ContextMenuGetImage");
            result.Add("getShowImage", "ContextMenuGetShowImage");

            result.Add("onAction", "ContextMenuOnButtonAction");

            // Removing getVisible here, after the base adds it, means the host gets no visibility
            // callback and falls back to the control's default visibility.
            if (SupressVisibleProperty && result.ContainsKey("getVisible"))
            {
                result.Remove("getVisible");
            }

            return result;
        }

        /// <summary>
        /// Fire it manually 
        /// </summary>
        public void FireActionEvent()
        {
            // OnButtonAction is raised only when this method is called; the host's onAction
            // callback has to route the click here.
            OnButtonAction?.Invoke(this);
        }
    }
}
