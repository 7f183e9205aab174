// This source file has been automatically generated. Changes to this file may result in incorrect behavior and will be lost if the code is regenerated.

using System;
using System.Reflection;

// Information about this assembly
internal class AssemblyInfoConstants {
	public const string BuildType = "";
	public const string AssemblyInfoRelease = "2";
	public const string AssemblyInfoPatchLevel = "8";
	public const string AssemblyInfoServicePackNumber = "23";
	public const string AssemblyInfoServicePackPatchNumber = "01";
	/// <summary>
	/// The patch number is the service pack and its patch joined as text, so "23" and "01" give
	/// "2301".
	/// </summary>
	public const string AssemblyInfoPatchNumber = AssemblyInfoServicePackNumber + AssemblyInfoServicePackPatchNumber;
	/// <summary>
	/// With the build number appended, the file version reads "2.8.2301.1605".
	/// </summary>
	public const string AssemblyInfoConstant = AssemblyInfoRelease + "." + AssemblyInfoPatchLevel + "." + AssemblyInfoPatchNumber + ".";
	public const string AssemblyFileVersionString = AssemblyInfoConstant + AssemblyInfoVersion.VersionString;
	public const string AssemblyProductVersionString = AssemblyInfoConstant + AssemblyInfoVersion.VersionString;
	public const string AssemblyCopyright = "Copyright © SAP 2010 - 2024";
	public const string AssemblyCompany = "SAP SE";

}

/// <summary>
/// The version is kept both as a number and as text, and the two must be changed together.
/// </summary>
internal class AssemblyInfoVersion {
	public const Int32 Version = 1605;
	public const string VersionString = "1605";
	public const string ShortenedVersionString = "1605";
	public const string BuildQualification = "Patch";
}
