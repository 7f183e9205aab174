using System.Collections;

namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Essential parts of Microsoft.Office.Core.CommandBars API,
    /// offered as collection wrapper providing ICommandBarCollection attributes.
    /// </summary>
    public interface ICrCommandBars : IEnumerable
    {
        /// <summary>
        /// Returns a CommandBar object representing the command bar with the specified name.
        /// http://msdn.microsoft.com/en-us/library/microsoft.office.core.commandbars.item%28v=office.12%29.aspx
        /// </summary>
        /// <returns>Instance implementing ICommandBar</returns>
        /// <param name="iName">Command bar name.
        /// A string specifying the name of the command bar. This name is either the English name or the locale name on versions of Microsoft Office localized to languages that use a double-byte character set.</param>
        ICrCommandBar GetItem(string iName);

        /// <summary>
        /// Returns a CommandBar object representing the command bar at the specified index.
        /// http://msdn.microsoft.com/en-us/library/microsoft.office.core.commandbars.item%28v=office.12%29.aspx
        /// </summary>
        /// <param name="iIndex">An integer specifying the index in the CommandBars collection of the CommandBar to return.</param>
        /// <returns>Instance implementing ICommandBar</returns>
        ICrCommandBar GetItem(int iIndex);

        /// <summary>
        /// Number of command bars in this collection.
        /// </summary>
        int Count
        { get; }

        /// <summary>
        /// Menu bar currently active in the host.
        /// </summary>
        ICrCommandBar ActiveMenuBar
        { get; }

        /// <summary>
        /// Adds a command bar to the collection.
        /// This may be a built-in command bar, a built-in menu bar, or a custom command bar.
        /// Throws an exception if trying to add a built-in command bar or menu bar that already exists.
        /// </summary>
        ICrCommandBar Add(object iName, object iPosition, object iMenuBar, object iTemporary);

        /// <summary>
        /// Runs the built-in host command with the given id.
        /// </summary>
        void ExecuteMso(string iIdMso);

        /// <summary>
        /// Finds a control across all command bars; unlike the per-bar variant there is no
        /// recursion flag.
        /// </summary>
        ICrCommandBarControl FindControl(object iType, object iId, [System.Runtime.InteropServices.Optional] object iTag, [System.Runtime.InteropServices.Optional] object iVisible);

        /// <summary>
        /// Tells whether the built-in command with the given id is enabled.
        /// </summary>
        bool GetEnabledMso(string iIdMso);

        /// <summary>
        /// Label of the built-in command.
        /// </summary>
        string GetLabelMso(string iIdMso);

        /// <summary>
        /// Screen tip of the built-in command.
        /// </summary>
        string GetScreentipMso(string iIdMso);

        /// <summary>
        /// Super tip of the built-in command.
        /// </summary>
        string GetSupertipMso(string iIdMso);
    }
}
