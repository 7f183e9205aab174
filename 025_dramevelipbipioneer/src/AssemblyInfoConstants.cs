/// <summary>
/// Holds the version parts as string constants. The patch number joins the service pack number and
/// its patch number, so 23 and 01 give 2301. The file and product version strings add the build
/// number 1605 after the 2.8.2301. prefix.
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
    public const string AssemblyCopyright = "Copyright © Example Software 2010 - 2024";
    public const string AssemblyCompany = "Example Software";
}
