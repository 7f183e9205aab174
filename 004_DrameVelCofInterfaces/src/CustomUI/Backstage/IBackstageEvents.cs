using System;

namespace DrameVel.Cof.Interfaces.CustomUI.Backstage
{
    /// <summary>
    /// Interface to specify backstage events
    /// </summary>
    public interface IBackstageEvents
    {
        /// <summary>
        /// Occurs when [on backstage show].
        /// </summary>
        event EventHandler OnBackstageShow;
        /// <summary>
        /// Occurs when [on backstage hide].
        /// </summary>
        event EventHandler OnBackstageHide;
    }
}
