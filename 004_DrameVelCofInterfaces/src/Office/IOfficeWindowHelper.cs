using System;

namespace DrameVel.Cof.Interfaces.Office
{
    // Naive service for getting some window attributes of an Office 
    // application. This service will become far more extensive as needs arise.
    public interface IOfficeWindowHelper
    {
        /// <summary>
        /// Two overloads give the handle as int or as IntPtr; both return false when it cannot be
        /// obtained.
        /// </summary>
        bool TryGetHwndFromOfficeApplication(out int hwnd);

        bool TryGetHwndFromOfficeApplication(out IntPtr hwnd);

        bool TryGetIsMaximized(out bool isMaximized);

        /// <summary>
        /// Window size and position are returned in WPF units through out parameters.
        /// </summary>
        bool GetWpfCoordinates(out double oWindowHeight, out double oWindowWidth, out double oWindowTop, out double oWindowLeft);
    }
}
