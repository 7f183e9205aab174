internal class AssemblyInfoConstants
{
    private const string BuildType = "";

    //Please increment the value by one for each release and set the Patchlevel to 0 if you start with a new Release
    public const string AssemblyInfoRelease = "2";

    public const string AssemblyInfoPatchLevel = "8";
	public const string AssemblyInfoServicePackNumber = "18";

	//Please increment the value by one for each build and set the ServicePackNumber to 0 if you start with a new Patchlevel
    public const string AssemblyInfoServicePackPatchNumber = "00";

    // additional Patchnumber without year of build 4 Digits possible
    public const string AssemblyInfoPatchNumber = "1800";
    public const string AssemblyInfoConstant = (BuildType + AssemblyInfoRelease + "." + AssemblyInfoPatchLevel + "." +
                                                AssemblyInfoPatchNumber + ".");

    public const string AssemblyFileVersionString = AssemblyInfoConstant + "560";
    public const string AssemblyProductVersionString = AssemblyInfoConstant + AssemblyInfoVersion.VersionString;

    public const string AssemblyCopyright = "Copyright © SAP 2010 - 2023";
    public const string AssemblyCompany = "SAP SE";
}

internal class AssemblyInfoVersion
{
    /// <summary>The version number of the build.</summary>
    public const int Version = 560;

    /// <summary>The string representation of the version number <see cref="Version"/> with a leading zero.</summary>
    public const string VersionString = "0560";

    /// <summary>The version number <see cref="Version"/> without any leading zeros.</summary>
    public const string ShortenedVersionString = "560";

    public const string BuildQualification = "ServicePack";
}
