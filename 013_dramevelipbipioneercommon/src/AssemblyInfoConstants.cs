/// <summary>
/// Holds version text as compile-time constants: the file and product versions join release, patch
/// level and patch number with dots, then add the build number that AssemblyInfoVersion holds.
/// </summary>
internal class AssemblyInfoConstants
{
    private const string BuildType = "";
    public const string AssemblyInfoRelease = "2";
    public const string AssemblyInfoPatchLevel = "8";
    public const string AssemblyInfoServicePackNumber = "23";
    public const string AssemblyInfoServicePackPatchNumber = "01";
    /// <summary>
    /// Service pack number followed by its patch number: "23" + "01".
    /// </summary>
    public const string AssemblyInfoPatchNumber = "2301";
    /// <summary>
    /// Ends in a dot so the build number can follow: "2.8.2301." + "1605" gives the file version
    /// below.
    /// </summary>
    public const string AssemblyInfoConstant = "2.8.2301.";
    public const string AssemblyFileVersionString = "2.8.2301.1605";
    public const string AssemblyProductVersionString = "2.8.2301.1605";
    public const string AssemblyCopyright = "Copyright © SAP 2010 - 2024";
    public const string AssemblyCompany = "SAP SE";
}

internal class AssemblyInfoVersion
{
    public const int Version = 1605;
    public const string VersionString = "1605";
    public const string ShortenedVersionString = "1605";
    public const string BuildQualification = "Patch";
}
