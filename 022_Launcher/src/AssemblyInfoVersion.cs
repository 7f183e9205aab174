/// <summary>
/// Holds build number 1605 as an int and as strings, qualified as Patch.
/// </summary>
internal class AssemblyInfoVersion
{
    public const int Version = 1605;
    public const string VersionString = "1605";
    public const string ShortenedVersionString = "1605";
    public const string BuildQualification = "Patch";
}
