namespace DrameVel.Cof.Interfaces.Utils
{
    /// <summary>
    /// Release version information for checking against a minor version number.
    /// </summary>
    public interface IReleaseInfo
    {
        int MinorVersion
        {
            get;
        }

        bool IsMinorVersion(int iMinorVersion);

        /// <summary>
        /// The full version of the installed build, such as 2.8.2301.1605.
        /// </summary>
        string Version { get; }

        int MajorVersion { get; }

        int PatchLevel { get; }

        int Revision { get; }
    }
}
