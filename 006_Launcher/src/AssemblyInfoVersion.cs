internal class AssemblyInfoVersion
{
  /// <summary>
  /// Keep in step with VersionString and ShortenedVersionString; nothing here derives one from
  /// another.
  /// </summary>
  public const int Version = 560; // for example, 476
  //The ShortenedVersionString may be used to display a user-friendly version number, for example, on the License Page or About Box
  //it should match the last 4 digits of AssemblyProductVersionString.  For example, AssemblyProductVersionString=2.5.0480.4766 => ShortenedVersionString=4766
  public const string VersionString = "0560";
  /// <summary>
  /// Forms the last field of AssemblyFileVersionString.
  /// </summary>
  public const string ShortenedVersionString = "560"; 

  public const string BuildQualification = "ServicePack";
}
