using System;

namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Essential parts of Microsoft.Office.Core.CommandBarControl API.
    /// http://msdn.microsoft.com/en-us/library/microsoft.office.core.commandbarcontrol.aspx
    /// </summary>
    public interface ICrCommandBarControl
        : IDisposable
    {
        /// <summary>
        /// Returns or sets a Boolean value that determines whether the control begins a new group of controls.
        /// http://msdn.microsoft.com/en-us/library/aa258863%28v=office.11%29.aspx
        /// </summary>
        bool BeginGroup
        {
            // Read current grouping.
            get;
            // True places a separator before the control.
            set;
        }

        /// <summary>
        /// Caption text to be displayed to user.
        /// </summary>
        string Caption
        {
            // Read the caption.
            get;
            // Change the caption.
            set;
        }

        /// <summary>
        /// Return whether command bar control is enabled.
        /// If the control is on a command bar, it is enabled only when the command bar is also enabled.
        /// </summary>
        bool Enabled
        {
            // Reads false while the parent bar is disabled.
            get;
            // Enable or disable the control.
            set;
        }

        /// <summary>
        /// Height of the control.
        /// </summary>
        int Height
        {
            // Read-only.
            get;
        }

        /// <summary>
        /// Windows message ID of the control.
        /// This value corresponds to the WM_COMMAND message sent from a command bar to its application upon control click.
        /// </summary>
        int Id
        {
            // Read-only.
            get;
        }

        /// <summary>
        /// Index of the control in the list of all controls of its parent command bar.
        /// </summary>
        int Index
        {
            // Changes when controls are added, deleted or moved.
            get;
        }

        /// <summary>
        /// Left edge of the control.
        /// </summary>
        int Left
        {
            // Read-only.
            get;
        }

        /// <summary>
        /// Command bar that contains the control.
        /// Read-only.
        /// </summary>
        ICrCommandBar Parent
        {
            // Read-only.
            get;
        }

        /// <summary>
        /// Summary - additional text ignored by Microsoft.
        /// </summary>
        string Tag
        {
            // Read the tag.
            get;
            // Free text, usable for FindControl searches.
            set;
        }

        /// <summary>
        /// Description of the control shown when the mouse hovers over the control.
        /// Value of Supertip if defined, otherwise the value of Tag.
        /// </summary>
        string Tooltip
        {
            // Read the tooltip.
            get;
            // Set the tooltip.
            set;
        }

        /// <summary>
        /// Top edge of the control.
        /// </summary>
        int Top
        {
            // Read-only.
            get;
        }

        /// <summary>
        /// Return whether command bar control is visible.
        /// If the control is attached to an invisible command bar it is not visible.
        /// </summary>
        bool Visible
        {
            // Reads false while the parent bar is hidden.
            get;
            // Show or hide the control.
            set;
        }

        /// <summary>
        /// Width of the control.
        /// </summary>
        int Width
        {
            // Read-only.
            get;
        }

        /// <summary>
        /// Removes the control.
        /// </summary>
        void Delete();

        /// <summary>
        /// Primarily for submenus, whose Dispose method has a bug, and for menus without controls.
        /// CommandBarPopup.UpdateEnabled local implementation depends on it.
        /// </summary>
        void ForceDispose();

        /// <summary>
        /// Move this control to the specified destination.
        /// </summary>
        /// <param name="commandBar">Command bar to move into.</param>
        /// <param name="before">Index of the control in commandBar.Controls to the left of which this should be inserted.</param>
        void Move(object commandBar, object before);
    }
}
