using System.Collections;

namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Essential parts of Microsoft.Office.Core.CommandBarControls API,
    /// offered as collection wrapper providing ICommandBarControlCollection attributes.
    /// http://msdn.microsoft.com/en-us/library/microsoft.office.core.commandbarcontrols.aspx
    /// </summary>
    public interface ICrCommandBarControls : IEnumerable
    {
        /// <summary>
        /// Returns the command bar control with a specific priority, based on a specified name, or based on its index.
        /// </summary>
        /// <returns>Instance of CommandBarControl</returns>
        ICrCommandBarControl GetItem(string name);

        /// <summary>
        /// Returns the command bar control with a specific priority, based on a specified name, or based on its index.
        /// </summary>
        /// <returns>Instance of CommandBarControl</returns>
        ICrCommandBarControl GetItem(int index);

        /// <summary>
        /// Popup that owns this collection.
        /// </summary>
        ICrCommandBarPopup CommandBarPopup
        { get; set; }

        /// <summary>
        /// Returns the number of CommandBarControl objects in the collection.
        /// </summary>
        int Count
        { get; }

        /// <summary>
        /// Adds a new control to this collection.
        /// More specific - CommandBarControls.Add(Type, Id, Parameter, Before, Temporary)
        /// from http://msdn.microsoft.com/en-us/library/microsoft.office.core.commandbarcontrols_methods%28v=office.12%29.aspx
        /// </summary>
        /// <returns>Instance implementing ICrCommandBarControl</returns>
        ICrCommandBarControl Add(object type, object id, object parameter, object before, object temporary);
    }
}
