namespace DrameVel.Cof.Core.Configuration
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using DrameVel.Cof.Interfaces.Configuration;

  [Configuration]
  public class AppBuilderConfiguration
  {

    /// <summary>Paths to user profiles. This includes the company user profile directory, the default user profile directory path and all directories in ReadOnlyProfileDirectories</summary>
    public static List<string> AppBuilderUserProfilePaths
    {
      get
      {
        // The order matters: read-only directories come first, then the company directory, and the
        // user directory is always last.
        List<string> profilePaths = new List<string>();

        // Entries are split on ';' and empty entries are dropped. For example, "a;;b;" yields "a"
        // and "b". Entries that do not exist on disk are silently skipped.
        foreach (string readOnlyDirectory in AppBuilderReadOnlyProfileDirectories.Value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList())
        {
          if (Directory.Exists(readOnlyDirectory))
          {
            profilePaths.Add(readOnlyDirectory);
          }
        }

        // The company directory is added only if it exists; it is never created here.
        if (Directory.Exists(AppBuilderCompanyProfileDirectory.Value))
        {
          profilePaths.Add(AppBuilderCompanyProfileDirectory.Value);
        }

        // A missing configured user directory is created, so the path returned for it exists.
        if (!Directory.Exists(AppBuilderUserProfileDirectory.Value))
        {
          Directory.CreateDirectory(AppBuilderUserProfileDirectory.Value);
        }

        // The user directory is always added, so the list always holds at least one entry.
        profilePaths.Add(AppBuilderUserProfileDirectory.Value);
        return profilePaths;
      }
    }

    /// <summary>For example ProfileTest.UpdateBackstage requires CanCustomize ==false to avoid errors</summary>
    public static ITypedSetting<bool> CanCustomizeUserInterface
    {
      // Each access builds a new setting object through the factory. Only the members backed by
      // Lazy fields reuse one instance.
      get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("CanCustomizeUserInterface", true, "Cof", true, ConfigurationLevel.Machine); }
    }

    /// <summary>Name of the profile which will be loaded by default when CanCustomizeUserInterface == true.</summary>
    public static ITypedSetting<string> AppBuilderDefaultProfilePath
    {
      get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("AppBuilderDefaultProfilePath", String.Empty, "Cof", true, ConfigurationLevel.Roaming); }
    }

    /// <summary>
    ///  Determines the default user interface area.
    /// </summary>
    public static ITypedSetting<string> AppBuilderDefaultInterfaceArea
    {
      get { return _appBuilderDefaultInterfaceArea.Value; }
    }

    /// <summary>Name of the profile which will be loaded by default when CanCustomizeUserInterface == true.</summary>
    public static ITypedSetting<string> AppBuilderPptDefaultProfilePath
    {
      get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("AppBuilderPptDefaultProfilePath", String.Empty, "Cof", true, ConfigurationLevel.Roaming); }
    }

    /// <summary>
    /// Name of the profile which will be loaded by default when CanCustomizeUserInterface == true.
    /// </summary>
    public static ITypedSetting<string> AppBuilderWrdDefaultProfilePath
    {
      get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("AppBuilderWrdDefaultProfilePath", String.Empty, "Cof", true, ConfigurationLevel.Roaming); }
    }
    /// <summary>
    /// Points at the directory used as user profile directory.
    /// </summary>
    public static ITypedSetting<string> AppBuilderUserProfileDirectory
    {
      get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("AppBuilderUserProfileDirectory", String.Empty, "Cof", true, ConfigurationLevel.Roaming); }
    }
    /// <summary>
    /// Points at the directory used as company profile directory.
    /// </summary>
    public static ITypedSetting<string> AppBuilderCompanyProfileDirectory
    {
      // The default uses DefaultCompanyProfileDirectory. Because that static field is mutable, a
      // change to it before this getter runs alters the default.
      get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("AppBuilderCompanyProfileDirectory", DefaultCompanyProfileDirectory, "Cof", true, ConfigurationLevel.Machine); }
    }
    /// <summary>Name of the profile which will be loaded by default when CanCustomizeUserInterface == true.</summary>
    public static ITypedSetting<string> AppBuilderExcelDefaultCompanyProfilePath
    {
      get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("AppBuilderExcelDefaultCompanyProfilePath", String.Empty, "Cof", true, ConfigurationLevel.Machine); }
    }
    /// <summary>
    /// Name of the profile which will be loaded by default when CanCustomizeUserInterface == true.
    /// </summary>
    public static ITypedSetting<string> AppBuilderWrdDefaultCompanyProfilePath
    {
      get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("AppBuilderWrdDefaultCompanyProfilePath", String.Empty, "Cof", true, ConfigurationLevel.Machine); }
    }

    /// <summary>Name of the profile which will be loaded by default when CanCustomizeUserInterface == true.</summary>
    public static ITypedSetting<string> AppBuilderPptDefaultCompanyProfilePath
    {
      get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("AppBuilderPptDefaultCompanyProfilePath", String.Empty, "Cof", true, ConfigurationLevel.Machine); }
    }
    /// <summary>
    /// Contains the read-only profile directories, separated by semicolons.
    /// </summary>
    public static ITypedSetting<string> AppBuilderReadOnlyProfileDirectories
    {
      get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("AppBuilderReadOnlyProfileDirectories", DefaultReadOnlyProfileDirectories, "Cof", true, ConfigurationLevel.Roaming); }
    }

    /// <summary>Default directory used as company profile directory.</summary>
    public static string DefaultCompanyProfileDirectory = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "SAP", "Cof", "User Interface");
    /// <summary>
    /// This is the per-user roaming application data folder with the same SAP\Cof\User Interface
    /// subpath.
    /// </summary>
    public static string DefaultUserProfileDirectory = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "SAP", "Cof", "User Interface");
    /// <summary>
    /// The entries are separated by ';', the same separator that AppBuilderUserProfilePaths splits
    /// on.
    /// </summary>
    public static string DefaultReadOnlyProfileDirectories = "path1;path2";

    /// <summary>
    /// The Lazy wrapper creates the setting on first access and then returns that same instance for
    /// the rest of the process.
    /// </summary>
    private static readonly Lazy<ITypedSetting<string>> _appBuilderDefaultInterfaceArea =
      new Lazy<ITypedSetting<string>>(() => ConfigurationGlobals.Factory.CreateConfigurationSetting("AppBuilderDefaultInterfaceArea", String.Empty, "Cof", true, ConfigurationLevel.Roaming));

    private static readonly Lazy<ITypedSetting<int>> _appBuilderWindowWidth =
     new Lazy<ITypedSetting<int>>(() => ConfigurationGlobals.Factory.CreateConfigurationSetting("AppBuilderWindowWidth", 900, "Cof", true, ConfigurationLevel.Roaming));

    /// <summary>
    /// The height defaults to -1, while the width defaults to 900.
    /// </summary>
    private static readonly Lazy<ITypedSetting<int>> _appBuilderWindowHeight =
     new Lazy<ITypedSetting<int>>(() => ConfigurationGlobals.Factory.CreateConfigurationSetting("AppBuilderWindowHeight", -1, "Cof", true, ConfigurationLevel.Roaming));
    /// <summary>
    /// Width of the AppBuilder window.
    /// </summary>
    public static ITypedSetting<int> AppBuilderWindowWidth
    {
      get { return _appBuilderWindowWidth.Value; }
    }

    /// <summary>
    /// Height of the AppBuilder window.
    /// </summary>
    public static ITypedSetting<int> AppBuilderWindowHeight
    {
      get { return _appBuilderWindowHeight.Value; }
    }
  }
}
