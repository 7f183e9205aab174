using System.Reflection;

/// <summary>
/// This class defines constant members that are used to update the assembly info attributes
/// </summary>
class AssemblyInfoConstants
{
    // Build type is used to append a qualifier to the product version (AssemblyProductVersionString)
    // In order to create a test build, update the value accordingly
    // This value is LEFT EMPTY for automatically created builds
    // It can / should be manually or externally set for non-automated builds
    // 
    // Optional values that have been used so far:
    //
    // alpha
    // beta
    // gamma
    // delta
    private const string BuildType = "";

    public const string AssemblyInfoRelease = "2";

    public const string AssemblyInfoPatchLevel = "8";

    public const string AssemblyInfoServicePackNumber = "18";

    public const string AssemblyInfoServicePackPatchNumber = "00";
    /// <summary>
    /// Plain string concatenation, not addition: service pack "18" and patch "00" give "1800", so
    /// the patch number keeps two digits only while the service pack patch stays two characters.
    /// </summary>
    public const string AssemblyInfoPatchNumber = AssemblyInfoServicePackNumber + AssemblyInfoServicePackPatchNumber;

    /// <summary>
    /// Ends with a dot so a build number can be appended directly, giving "2.8.1800." here.
    /// </summary>
    public const string AssemblyInfoConstant = AssemblyInfoRelease + "." + AssemblyInfoPatchLevel + "." + AssemblyInfoPatchNumber + ".";

    /// <summary>
    /// File version uses the unpadded form, e.g. "2.8.1800.560".
    /// </summary>
    public const string AssemblyFileVersionString = AssemblyInfoConstant + AssemblyInfoVersion.ShortenedVersionString;

    /// <summary>
    /// Product version uses the zero-padded form plus the optional build type, e.g. "2.8.1800.0560"
    /// with an empty qualifier.
    /// </summary>
    public const string AssemblyProductVersionString = AssemblyInfoConstant + AssemblyInfoVersion.VersionString +
                                                       BuildType;

    //---------------
    // AssemblyInfo 
    //---------------

    public const string AssemblyCopyright = "Copyright © SAP 2010 - 2023";
    public const string AssemblyCompany = "SAP SE";
}
