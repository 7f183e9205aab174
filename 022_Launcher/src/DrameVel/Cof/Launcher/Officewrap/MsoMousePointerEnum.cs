namespace DrameVel.Cof.Launcher.Officewrap
{
    /// <summary>
    /// Mouse pointer shown by the office program; the numbers are the program's own.
    /// </summary>
    public enum MsoMousePointerEnum
    {
        /// <summary>
        /// The program has no pointer the launcher can read.
        /// </summary>
        Unknown = -1,
        Default = -4143,
        NorthwestArrow = 1,
        Wait = 2,
        IBeam = 3
    }
}
