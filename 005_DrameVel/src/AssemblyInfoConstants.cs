internal class AssemblyInfoConstants
{
    private const string BuildType = "";
    public const string AssemblyInfoRelease = "2";
    public const string AssemblyInfoPatchLevel = "8";
    public const string AssemblyInfoServicePackNumber = "18";
    public const string AssemblyInfoServicePackPatchNumber = "00";
    /// <summary>
    /// String concatenation, not addition: "18" + "00" gives "1800".
    /// </summary>
    public const string AssemblyInfoPatchNumber = AssemblyInfoServicePackNumber + AssemblyInfoServicePackPatchNumber;
    /// <summary>
    /// Concatenation of constants yields "2.8.1800.", so the file version becomes "2.8.1800.560"
    /// and the product version "2.8.1800.0560".
    /// </summary>
    public const string AssemblyInfoConstant = AssemblyInfoRelease + "." + AssemblyInfoPatchLevel + "." + AssemblyInfoPatchNumber + ".";
    public const string AssemblyFileVersionString = AssemblyInfoConstant + AssemblyInfoVersion.ShortenedVersionString;
    public const string AssemblyProductVersionString = AssemblyInfoConstant + AssemblyInfoVersion.VersionString;
    public const string AssemblyCopyright = "Copyright © SAP 2010 - 2023";
    public const string AssemblyCompany = "SAP SE";
}
