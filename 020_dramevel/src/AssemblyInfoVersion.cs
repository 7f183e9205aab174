/// <summary>
/// Holds one build number as an integer and as strings, plus a qualification label.
/// </summary>
internal class AssemblyInfoVersion
{
  public const int Version = 1605;
  public const string VersionString = "1605";
  public const string ShortenedVersionString = "1605";
  public const string BuildQualification = "Patch";
}
