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
    }
}
