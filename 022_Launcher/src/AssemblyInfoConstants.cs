/// <summary>
/// Holds compile-time version strings that compose one another: PatchNumber "2301" joins service
/// pack "23" and patch "01", AssemblyInfoConstant "2.8.2301." prefixes Release and PatchLevel, and
/// the file and product versions append build 1605.
/// </summary>
internal class AssemblyInfoConstants
{
    private const string BuildType = "";

    public const string AssemblyInfoRelease = "2";
    public const string AssemblyInfoPatchLevel = "8";
    public const string AssemblyInfoServicePackNumber = "23";
    public const string AssemblyInfoServicePackPatchNumber = "01";
    public const string AssemblyInfoPatchNumber = "2301";
    public const string AssemblyInfoConstant = "2.8.2301.";
    public const string AssemblyFileVersionString = "2.8.2301.1605";
    public const string AssemblyProductVersionString = "2.8.2301.1605";
    public const string AssemblyCopyright = "Copyright © SAP 2010 - 2024";
    public const string AssemblyCompany = "SAP SE";
}
