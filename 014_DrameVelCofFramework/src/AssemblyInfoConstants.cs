/// <summary>
/// Builds version strings from compile-time constants. Release, patch level and patch number are
/// joined with dots, and the build number from AssemblyInfoVersion is appended. With the values
/// here, the file and product versions both read "2.8.2301.1605".
/// </summary>
internal class AssemblyInfoConstants {
  const string BuildType = "";

  public const string AssemblyInfoRelease = "2";
  public const string AssemblyInfoPatchLevel = "8";
  public const string AssemblyInfoServicePackNumber = "23";
  public const string AssemblyInfoServicePackPatchNumber = "01";
  public const string AssemblyInfoPatchNumber = "2301";

  public const string AssemblyInfoConstant = AssemblyInfoRelease + "." +
                                             AssemblyInfoPatchLevel + "." +
                                             AssemblyInfoPatchNumber + ".";

  public const string AssemblyFileVersionString = AssemblyInfoConstant + AssemblyInfoVersion.VersionString;
  public const string AssemblyProductVersionString = AssemblyInfoConstant + AssemblyInfoVersion.VersionString;

  public const string AssemblyCopyright = "Copyright © SAP 2010 - 2024";
  public const string AssemblyCompany = "SAP SE";
}

/// <summary>
///   The version number of the framework build. Use this global constant to define the framework assembly version
/// </summary>
class AssemblyInfoVersion {
  /// <summary>
  /// All three values hold the same build number. VersionString is the one appended to the assembly
  /// version strings above.
  /// </summary>
  public const int Version = 1605;
  public const string VersionString = "1605";
  public const string ShortenedVersionString = "1605";

  public const string BuildQualification = "Patch";
}
