internal class AssemblyInfoConstants
{
  private const string BuildType = "";
  public const string AssemblyInfoRelease = "2";
  public const string AssemblyInfoPatchLevel = "8";
  public const string AssemblyInfoServicePackNumber = "23";
  public const string AssemblyInfoServicePackPatchNumber = "01";
  public const string AssemblyInfoPatchNumber = "2301";
  /// <summary>
  /// The first three parts match Release, PatchLevel and PatchNumber above; the file and product
  /// versions append the build number 1605.
  /// </summary>
  public const string AssemblyInfoConstant = "2.8.2301.";
  public const string AssemblyFileVersionString = "2.8.2301.1605";
  public const string AssemblyProductVersionString = "2.8.2301.1605";
  public const string AssemblyCopyright = "Copyright © Example Vendor 2010 - 2024";
  public const string AssemblyCompany = "Example Vendor";
}
