using System;

namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Essential parts of Microsoft.Office.Core.CommandBarPopup API.
    /// http://msdn.microsoft.com/en-us/library/microsoft.office.core.commandbarpopup%28v=office.12%29.aspx
    /// </summary>
    public interface ICrCommandBarPopup
        : ICrCommandBarControl, IDisposable
    {
        /// <summary>
        /// Command bar that actually contains the controls.
        /// </summary>
        ICrCommandBar CommandBar
        { get; }

        /// <summary>
        /// Controls for this command bar popup.
        /// 
        /// Effective only if the popup contains no other controls.
        /// If popup contains other controls, the method OnUpdate is called for each submenu button.
        /// </summary>
        ICrCommandBarControls Controls
        { get; }

        /// <summary>
        /// Whether controls in this popup should be updated with OnUpdate before they are displayed.
        /// </summary>
        bool IsDynamicMenu
        {
            get;
            set;
        }

        /// <summary>
        /// Enable / disable button.
        /// Calls OnUpdate on all buttons in the popup.
        /// </summary>
        void UpdateEnabled();
    }
}
