internal class AssemblyInfoConstants
{
  private const string BuildType = "";

  // we should not change the first two numbers and the last 4 numbers
  // after each release (new version) they are mostly changing, but we
  // would not change the compatibility to other libraries

  public const string AssemblyInfoRelease = "2"; // never change
  /// <summary>
  /// Only the prefixes built below feed the version strings; these parts are not read in this file.
  /// </summary>
  public const string AssemblyInfoPatchLevel = "8"; // never change
  public const string AssemblyInfoServicePackNumber = "18"; // always change
  public const string AssemblyInfoServicePackPatchNumber = "00"; // always change
  public const string AssemblyInfoPatchNumber = "1800"; // mostly always 0000

  // AssemblyInfoConstant: never change
  public const string AssemblyInfoConstant = "2.8" + "." + AssemblyInfoPatchNumber + ".";
  /// <summary>
  /// Example: patch number "1800" and shortened version "560" give file version "2.8.1800.560".
  /// </summary>
  public const string AssemblyFileVersionString = "2.8" + "." + AssemblyInfoPatchNumber + "." + AssemblyInfoVersion.ShortenedVersionString;

  /// <summary>
  /// Example: "2.8.1800." plus "0560" gives product version "2.8.1800.0560", the string logged at
  /// start.
  /// </summary>
  public const string AssemblyProductVersionString = AssemblyInfoConstant + AssemblyInfoVersion.VersionString;

  public const string AssemblyCopyright = "Copyright © SAP 2010 - 2023";
  public const string AssemblyCompany = "SAP SE";
}
