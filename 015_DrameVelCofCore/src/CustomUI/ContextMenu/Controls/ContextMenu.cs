using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu.Controls
{
    /// <summary>
    /// A base element for building your own ContextMenu.
    /// </summary>
    public class ContextMenu : CustomUiElement, IContextMenu
    {
        #region Properties
        /// <summary>
        /// The controls of the ContextMenu.
        /// </summary>
        public List<ICustomUiElement> Controls { get; private set; }
        #endregion

        #region Events
        /// <summary>
        /// This Event fires when the ContextMenu is opening.
        /// </summary>
        public event ContextMenuOpeningEventHandler OnContextMenuOpening;
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="id">The control's id</param>
        public ContextMenu(String id)
            : base(new RibbonId(id, RibbonId.IdTypeEnum.Mso))
        {
            // The list starts empty, so GetXML on a new menu writes an opening and closing
            // contextMenu tag with nothing between them.
            Controls = new List<ICustomUiElement>();
        }

        /// <summary>
        /// Add button to the ContextMenu
        /// </summary>
        /// <param name="iControl"></param>
        public void AddControl(IContextMenuButton iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add checkbox to the ContextMenu
        /// </summary>
        /// <param name="iControl"></param>
        public void AddControl(IContextMenuCheckBox iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add dynamic menu to the ContextMenu
        /// </summary>
        /// <param name="iControl"></param>
        public void AddControl(IContextMenuDynamicMenu iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add gallery to the ContextMenu
        /// </summary>
        /// <param name="iControl"></param>
        public void AddControl(IContextMenuGallery iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add menu to the ContextMenu
        /// </summary>
        /// <param name="iControl"></param>
        public void AddControl(IContextMenuMenu iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add separator to the ContextMenu
        /// </summary>
        /// <param name="iControl"></param>
        public void AddControl(IContextMenuSeparator iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add split button to the ContextMenu
        /// </summary>
        /// <param name="iControl"></param>
        public void AddControl(IContextMenuSplitButton iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add toggle button to the ContextMenu
        /// </summary>
        /// <param name="iControl"></param>
        public void AddControl(IContextMenuToggleButton iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        private void AddControl(ICustomUiElement iControl)
        {
            // Adding the same instance twice is a no-op, so a control appears only once in the
            // markup and its Parent is set once.
            if (Controls.Contains(iControl)) return;

            // The cast assumes every control derives from CustomUiElement; an interface
            // implementation that does not would throw after it was already added to the list.
            Controls.Add(iControl);
            (iControl as CustomUiElement).Parent = this;
        }

        /// <summary>
        /// Remove a specific control.
        /// </summary>
        /// <param name="iId">The Id of the control to be removed.</param>
        public void RemoveControl(String iId)
        {
            // Only the first control with a matching Id is removed; a second control sharing that
            // Id stays in the list.
            ICustomUiElement control = Controls.FirstOrDefault(iCustomUiElement => iCustomUiElement.Id == iId);
            if (control != null)
            {
                // The removed control keeps its Parent reference to this menu.
                Controls.Remove(control);
            }
        }

        /// <summary>
        /// Get xml representation
        /// </summary>
        /// <returns></returns>
        public override string GetXML()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<contextMenu");
            ConcatenateProperties(sb, GetProperties());
            sb.Append(">");

            // The loop casts each entry to CustomUiElement, so a non-null control of another type
            // throws here; null entries are skipped.
            foreach (CustomUiElement customUiElement in Controls)
            {
                if (customUiElement != null)
                {
                    sb.Append(customUiElement.GetXML());
                }
            }

            sb.Append("</contextMenu>");

            return sb.ToString();
        }

        /// <summary>
        /// Fires the OnContextMenuOpening event
        /// </summary>
        public void FireOnOpeningEvent()
        {
            // With no subscribers nothing happens, so callers can fire this unconditionally.
            OnContextMenuOpening?.Invoke(this);
        }
    }
}
