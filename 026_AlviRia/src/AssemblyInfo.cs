[assembly: System.Reflection.AssemblyProduct("Example Office Integration COM Bridge")]
[assembly: System.Reflection.AssemblyFileVersion("2.8.2301.1605")]
[assembly: System.Reflection.AssemblyCompany("Example Software Co.")]
[assembly: System.Reflection.AssemblyCopyright("Copyright © Example Software Co. 2010 - 2024")]
[assembly: System.CLSCompliant(true)]

internal class AssemblyInfoVersion {
	public const int Version = 1605;
	public const string VersionString = "1605";
	public const string ShortenedVersionString = "1605";
	public const string BuildQualification = "Patch";
}

internal class AssemblyInfoConstants {
	private const string BuildType = "";
	// These must be constants
	public const string AssemblyInfoRelease = "2";
	public const string AssemblyInfoPatchLevel = "8";
	public const string AssemblyInfoServicePackNumber = "23";
	public const string AssemblyInfoServicePackPatchNumber = "01";
	public const string AssemblyInfoPatchNumber = "2301";
	public const string AssemblyInfoConstant = "2.8.2301.";

	public const string AssemblyFileVersionString = AssemblyInfoConstants.AssemblyInfoConstant + AssemblyInfoVersion.VersionString;
	public const string AssemblyProductVersionString = AssemblyInfoConstants.AssemblyInfoConstant + AssemblyInfoVersion.VersionString;
	public const string AssemblyCopyright = "Copyright © Example Software Co. 2010 - 2024";
	public const string AssemblyCompany = "Example Software Co.";
}
