/*
 * Compile-time version constants built purely by string concatenation, so each derived value is
 * itself a constant. The file and product version strings join release, patch level, service pack
 * and service pack patch number with the build number from AssemblyInfoVersion.
 */
using System;

/// <summary>
/// The assembly's constants
/// </summary>
class AssemblyInfoConstants
{
	public const String AssemblyInfoRelease = "2";
	public const String AssemblyInfoPatchLevel = "8";
	public const String AssemblyInfoServicePackNumber = "23";
	public const String AssemblyInfoServicePackPatchNumber = "01";
	private const String BuildType = "";
	public const String AssemblyInfoPatchNumber = AssemblyInfoServicePackNumber + AssemblyInfoServicePackPatchNumber;
	public const String AssemblyInfoConstant = AssemblyInfoRelease + "." + AssemblyInfoPatchLevel + "." + AssemblyInfoPatchNumber + ".";
	/// <summary>
	/// Example: "2" + "." + "8" + "." + "2301" + "." + "1605" gives "2.8.2301.1605".
	/// </summary>
	public const String AssemblyFileVersionString = AssemblyInfoConstant + AssemblyInfoVersion.VersionString;
	public const String AssemblyProductVersionString = AssemblyInfoConstant + AssemblyInfoVersion.VersionString;
	public const string AssemblyCopyright = "Copyright © SAP 2010 - 2024";
	public const string AssemblyCompany = "SAP SE";
}
