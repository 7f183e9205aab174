/// <summary>
/// VersionString and ShortenedVersionString must stay in step with Version, since the file and
/// product version strings append VersionString.
/// </summary>
internal class AssemblyInfoVersion {

    //this number gets increased with each official release (not the daily build)
	public const System.Int32 Version = 1605;
	//this should be exactly Version expressed as a string
	public const System.String VersionString = "1605";

    //this is a shortened version of the VersionString
    public const System.String ShortenedVersionString = "1605";

    /// <summary>
    /// BuildQualification is kept next to the version number it describes.
    /// </summary>
    public const System.String BuildQualification = "Patch";

}
