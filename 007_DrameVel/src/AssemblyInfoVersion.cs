/// <summary>
/// This class defines constant members that are used to update the assembly info attributes
/// </summary>
class AssemblyInfoVersion
{
    public const int Version = 560;
    /// <summary>
    /// Keep in step with Version; the product version string uses this padded form.
    /// </summary>
    public const string VersionString = "0560";

    /// <summary>
    /// Same number without padding, used in the file version.
    /// </summary>
    public const string ShortenedVersionString = "560";

    public const string BuildQualification = "ServicePack";
}
