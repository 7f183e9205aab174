/// <summary>
/// Holds the version number in numeric, padded and shortened text forms, plus a build qualification
/// label.
/// </summary>
internal class AssemblyInfoVersion
{
    public const int Version = 560;
    public const string VersionString = "0560";
    public const string ShortenedVersionString = "560";
    public const string BuildQualification = "ServicePack";
}
