/// <summary>
/// This class encapsulate assembly information constants
/// </summary>
internal class AssemblyInfoConstants
{
    // ReSharper disable once UnusedMember.Local
    private const string BuildType = "";

    public const string AssemblyInfoRelease = "2";
    public const string AssemblyInfoPatchLevel = "8";
    public const string AssemblyInfoServicePackNumber = "23";
    public const string AssemblyInfoServicePackPatchNumber = "01";
    /// <summary>
    /// String concatenation, not addition: "23" + "01" gives "2301", so the leading zero of the
    /// patch number is kept.
    /// </summary>
    public const string AssemblyInfoPatchNumber = AssemblyInfoServicePackNumber +
                                               AssemblyInfoServicePackPatchNumber;
    /// <summary>
    /// Ends with a trailing dot so a build number can be appended; with the values above this is
    /// "2.8.2301.".
    /// </summary>
    public const string AssemblyInfoConstant =  AssemblyInfoRelease + "." +
                                                AssemblyInfoPatchLevel + "." +
                                                AssemblyInfoPatchNumber + ".";

    /// <summary>
    /// Traced: "2.8.2301." + "1605" gives "2.8.2301.1605".
    /// </summary>
    public const string AssemblyFileVersionString = AssemblyInfoConstant + AssemblyInfoVersion.VersionString + "";
    public const string AssemblyProductVersionString = AssemblyInfoConstant + AssemblyInfoVersion.ShortenedVersionString;
    public const string AssemblyCopyright = "Copyright © SAP 2010 - 2024";
    public const string AssemblyCompany = "SAP SE";
}

internal class AssemblyInfoVersion
{
    /// <summary>
    /// Nothing links the integer to the string below, so both must be changed together.
    /// </summary>
    public const int Version = 1605;
    public const string VersionString = "1605";
    
    /// <summary>
    /// Equal to VersionString, so the product version string matches the file version string.
    /// </summary>
    public const string ShortenedVersionString = VersionString;
    public const string BuildQualification = "Patch";
}
