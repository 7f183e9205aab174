using System;

namespace DrameVel.Cof.Launcher.Officewrap
{
    /// <summary>
    /// The office program the launcher started or attached to, the same for all three programs.
    /// Dispose releases the program's automation object.
    /// </summary>
    public interface IOfficeApplication : IDisposable
    {
        /// <summary>
        /// Name of the program, shown in messages.
        /// </summary>
        string ApplicationDisplayName { get; }

        /// <summary>
        /// COM add-ins registered in the program.
        /// </summary>
        ICOMAddIns COMAddIns { get; }

        /// <summary>
        /// Mouse pointer shown by the program.
        /// </summary>
        MsoMousePointerEnum Cursor { get; set; }

        /// <summary>
        /// Window handle of the program's main window.
        /// </summary>
        int Hwnd { get; }

        /// <summary>
        /// The program's own automation object.
        /// </summary>
        object Native { get; }
    }
}
