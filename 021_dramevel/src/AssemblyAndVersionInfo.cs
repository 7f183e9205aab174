using System.Reflection;
[assembly: AssemblyFileVersion(AssemblyInfoConstants.AssemblyFileVersionString)]
[assembly: AssemblyCompany(AssemblyInfoConstants.AssemblyCompany)]
[assembly: AssemblyCopyright(AssemblyInfoConstants.AssemblyCopyright)]
[assembly: AssemblyProduct(AssemblyInfoConstants.AssemblyProductVersionString)]
/// <summary>
/// Defines the assembly and product version.
/// </summary>
class AssemblyInfoConstants
{
  private const string BuildType = "";
  public const string AssemblyInfoRelease            =   "2";
  public const string AssemblyInfoPatchLevel        =   "8";
  public const string AssemblyInfoServicePackNumber =   "18";
  public const string AssemblyInfoServicePackPatchNumber = "00";
  public const string AssemblyInfoPatchNumber =  "1800";
  public const string AssemblyInfoConstant = "2.8.1800.";
  /// <summary>
  /// The prefix is joined with the unpadded build number, so "2.8.1800." plus "560" gives
  /// "2.8.1800.560".
  /// </summary>
  public const string AssemblyFileVersionString = AssemblyInfoConstants.AssemblyInfoConstant + AssemblyInfoVersion.ShortenedVersionString;
  /// <summary>
  /// This uses the zero-padded build number instead, giving "2.8.1800.0560" for the product
  /// attribute.
  /// </summary>
  public const string AssemblyProductVersionString = AssemblyInfoConstants.AssemblyInfoConstant + AssemblyInfoVersion.VersionString;
  public const string AssemblyCopyright = "Copyright © SAP 2010 - 2023";
  public const string AssemblyCompany = "SAP SE";
}
/// <summary>
/// Holds the build number in several forms; only the two string forms feed the constants above.
/// </summary>
class AssemblyInfoVersion
{
  public const int Version                   =  560;
  public const string VersionString          = "0560";
  public const string ShortenedVersionString = "560";
  public const string BuildQualification     = "ServicePack";
}
