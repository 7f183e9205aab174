using System;
using System.Collections.Generic;

namespace DrameVel.Ao.BiControls.Subclassing
{
    /// <summary>
    /// Exposes the control window handles to compare against when destroy messages arrive.
    /// </summary>
    public interface IHandleProvider
    {
        /// <summary>
        /// Gets the list of control window handles that may be relevant for destroy events.
        /// </summary>
        List<IntPtr> ControlHwndList { get; }
    }
}
