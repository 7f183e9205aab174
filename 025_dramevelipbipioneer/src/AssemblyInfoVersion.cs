/// <summary>
/// Holds the build number 1605 as an integer and as two strings, along with a build qualification
/// label.
/// </summary>
internal class AssemblyInfoVersion
{
    public const int Version = 1605;
    public const string VersionString = "1605";
    public const string ShortenedVersionString = "1605";
    public const string BuildQualification = "Patch";
}
