namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Wrapper of an Office command bar.
    /// </summary>
    public interface ICrCommandBar
    {
        /// <summary>
        /// Reset this button to its original state.
        /// Preserves the original position in the collection.
        /// </summary>
        void Reset();

        /// <summary>
        /// Deletes this button.
        /// Throws an exception if tried to delete a built in button.
        /// </summary>
        void Delete();

        /// <summary>
        /// Finds a control based on several criteria.
        /// </summary>
        /// <param name="iType"></param>
        /// <param name="iId"></param>
        /// <param name="iTag"></param>
        /// <param name="iVisible"></param>
        /// <param name="iRecursive"></param>
        /// <returns></returns>
        ICrCommandBarControl FindControl(object iType, object iId, object iTag, object iVisible, object iRecursive);

        /// <summary>
        /// Displays the command bar.
        /// Throws an exception if the command bar is not a menu bar (CommandBar.Position is not CrMsoBarPositionEnum.msoBarMenuBar)
        /// </summary>
        void ShowPopup();

        /// <summary>
        /// Controls contained in this command bar, not including buttons in submenus.
        /// </summary>
        ICrCommandBarControls Controls
        { get; }

        /// <summary>
        /// Name of the command bar.
        /// </summary>
        string Name
        { get; }

        /// <summary>
        /// Where the bar is docked; ShowPopup needs a particular position.
        /// </summary>
        CrMsoBarPositionEnum Position
        { get; }

        /// <summary>
        /// Docking row of the bar.
        /// </summary>
        int RowIndex
        { get; set; }

        /// <summary>
        /// Return whether the command bar is visible.
        /// Associated buttons are not visible if their command bar is not visible.
        /// </summary>
        bool Visible
        { get; set; }

        /// <summary>
        /// Return whether this command bar is enabled.
        /// If the command bar is not enabled, the buttons it contains are enabled or disabled independently of their Enabled property.
        /// </summary>
        bool Enabled
        { get; set; }

        /// <summary>
        /// Width of the bar.
        /// </summary>
        int Width
        { get; }

        /// <summary>
        /// Position of the bar within the command bars collection.
        /// </summary>
        int Index
        { get; }
    }
}
