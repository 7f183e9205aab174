/// <summary>
/// Compile-time version strings used by the assembly attributes. AssemblyInfoPatchNumber joins the
/// service pack number and its patch number (23 and 01 give 2301), and both version strings append
/// 1605, the value of AssemblyInfoVersion.Version, to AssemblyInfoConstant.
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
	public const string AssemblyCopyright = "Copyright © SAP " + "2010 - 2024";
	public const string AssemblyCompany = "SAP SE";
} // end of class AssemblyInfoConstants
