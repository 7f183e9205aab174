/// <summary>
/// Holds the build number as int and as strings; the three members must be changed together.
/// </summary>
class AssemblyInfoVersion
{ 
	/// Integer version;
	public const int Version = 1605;

	/// string representation of version;
	public const string VersionString = "1605";

	/// string representation of shortened version;
	public const string ShortenedVersionString = "1605";

	/// <summary>
	/// PRODUCTION: build type of binary packed;
	/// "Patch" (for a product patch),
	/// "Support" (for a AddOn/component or SP), or
	/// "B1iPForXY" for connector B1iP deliveries for XY Release
	/// </summary>
	public const string BuildQualification = "Patch";
}
