internal class AssemblyInfoConstants
{
    private const string BuildType = "";
    public const string AssemblyInfoRelease = "2";
    public const string AssemblyInfoPatchLevel = "8";
    public const string AssemblyInfoServicePackNumber = "23";
    public const string AssemblyInfoServicePackPatchNumber = "01";
    /// <summary>
    /// The service pack number followed by its patch number, "23" + "01".
    /// </summary>
    public const string AssemblyInfoPatchNumber = "2301";
    public const string AssemblyInfoConstant = "2.8.2301.";
    /// <summary>
    /// The prefix above plus the build number from AssemblyInfoVersion.
    /// </summary>
    public const string AssemblyFileVersionString = "2.8.2301.1605";
    public const string AssemblyProductVersionString = "2.8.2301.1605";
    public const string AssemblyCopyright = "Copyright © Example Corp 2010 - 2024";
    public const string AssemblyCompany = "Example Corp";
}

/// <summary>
/// Holds the same build number as an int and as strings, so all forms must change together.
/// </summary>
internal class AssemblyInfoVersion
{
    public const int Version = 1605;
    public const string VersionString = "1605";
    public const string ShortenedVersionString = "1605";
    public const string BuildQualification = "Patch";
}
