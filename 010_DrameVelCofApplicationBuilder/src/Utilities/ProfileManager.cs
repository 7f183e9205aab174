/*
 * Keeps static state shared across the application builder: the standard profile and its
 * per-artefact control tables, control metadata merged from plugins, backstage group mappings for
 * an embedded profile, and the settings that choose the default user and company profiles.
 * Initialize reads the ribbon, context menu and backstage factories and aggregates plugin details
 * into the shared sets that the Try and Is lookups read. Default-profile resolution goes from a
 * level, or from the cached DefaultProfilePath, to either StandardProfile or a Profile built by
 * GetProfile, which sets only a display name and a path. GetProfiles lists the profile files in
 * every configured directory, then adds a standard profile and an optional embedded one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Utilities.EmbeddedProfiles;
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Framework.Utils.Collections;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Plugin;
using static DrameVel.Cof.Interfaces.Localisation.LocalisationGlobals;

namespace DrameVel.Cof.ApplicationBuilder.Utilities
{
    #region Profile Manager

    /// <summary>
    /// Manages the retrieval of profiles from the file system
    /// </summary>
    internal class ProfileManager
    {
        /// <summary>
        /// Per-artefact control tables of the standard profile, keyed by control id; only
        /// LoadStandardProfileControlsIfNeeded fills and refills them, so read them through
        /// GetStandardProfileControls.
        /// </summary>
        private static readonly Dictionary<CofArtefact, OrderedDictionary<string, UpgradedContol>>
            StandardProfileArtefactControls = new Dictionary<CofArtefact, OrderedDictionary<string, UpgradedContol>>();

        /// <summary>
        /// Two-level map from backstage group id to element type to the element ids added under
        /// that type. Entries appear only through AddBackstageGroupMappingForEmbeddedProfile and
        /// stay until ClearBackstageGroupMappingForEmbeddedProfile.
        /// </summary>
        private static readonly
            Dictionary<string, OrderedDictionary<string, List<string>>>
            BackstageGroupMappingForEmbeddedProfile =
                new Dictionary<string, OrderedDictionary<string, List<string>>>();

        /// <summary>
        /// These sets hold the union of the ids that plugins report, filled by
        /// AggregateApplicationBuilderPluginDetails; they only grow, so aggregating again adds no
        /// duplicates but never removes an id.
        /// </summary>
        public static readonly HashSet<string> NotConfigurableControls = new HashSet<string>();
        public static readonly HashSet<string> NotVisibleDefaultControls = new HashSet<string>();
        public static readonly HashSet<string> ApplicationBuilderControlIds = new HashSet<string>();
        /// <summary>
        /// Color grouping: GroupedMasterControls holds the master ids, SlaveControls maps each
        /// slave id to its master, and DictMasterGroupedControls maps a master to its slave list;
        /// all three are written in the same loop.
        /// </summary>
        private static readonly HashSet<string> GroupedMasterControls = new HashSet<string>();
        private static readonly Dictionary<string, string> SlaveControls = new Dictionary<string, string>();

        private static readonly Dictionary<string, List<string>> DictMasterGroupedControls =
            new Dictionary<string, List<string>>();

        /// <summary>
        /// Side panels gathered from plugins; Initialize assigns this same dictionary to
        /// CofCustomUi.InitialSidePanels.
        /// </summary>
        private static Dictionary<string, string> SidePanles = new Dictionary<string, string>();

        /// <summary>
        /// Set to true when the standard controls are first loaded with no applied profile, so that
        /// one more rebuild happens once a profile is applied.
        /// </summary>
        private static bool sReloadStandardProfileControlsForLabels;

        public static void ClearBackstageGroupMappingForEmbeddedProfile()
        {
            BackstageGroupMappingForEmbeddedProfile.Clear();
        }

        /// <summary>
        /// Returns false, with groupElementItems null, when the group is unknown or has no list for
        /// that element type.
        /// </summary>
        public static bool TryGetBackstageGroupElementItems(string groupId, string elementType, out List<string> groupElementItems)
        {
            groupElementItems = null;

            if (BackstageGroupMappingForEmbeddedProfile != null &&
                BackstageGroupMappingForEmbeddedProfile.TryGetValue(groupId, out var groupElements))
            {
                if (groupElements.TryGetValue(elementType, out groupElementItems))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gives the element types recorded for the group, as the keys of its inner dictionary.
        /// </summary>
        public static bool TryGetBackstageGroupElements(string groupId, out string[] groupElements)
        {
            groupElements = null;

            if (BackstageGroupMappingForEmbeddedProfile != null &&
                BackstageGroupMappingForEmbeddedProfile.TryGetValue(groupId, out var groupElementItemDic))
            {
                groupElements = groupElementItemDic.GetKeys();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Creates the group entry and the element-type entry on first use; adding the same id
        /// twice puts it in the list twice, because nothing checks for it.
        /// </summary>
        public static void AddBackstageGroupMappingForEmbeddedProfile(string groupId, string elementType, string elementId)
        {
            if (!BackstageGroupMappingForEmbeddedProfile.TryGetValue(groupId, out var groupElements))
            {
                groupElements = new OrderedDictionary<string, List<string>>();
                BackstageGroupMappingForEmbeddedProfile.Add(groupId, groupElements);
            }

            if (!groupElements.TryGetValue(elementType, out var groupElementItems))
            {
                groupElementItems = new List<string>();
                groupElements.Add(elementType, groupElementItems);
            }    

            groupElementItems.Add(elementId);
        }

        /// <summary>
        /// Triggers a lazy load or rebuild first; returns null when the artefact has no entry.
        /// </summary>
        public static OrderedDictionary<string, UpgradedContol> GetStandardProfileControls(CofArtefact artefact)
        {
            LoadStandardProfileControlsIfNeeded();
            StandardProfileArtefactControls.TryGetValue(artefact, out var profile);
            return profile;
        }

        public static string ProfileFileExtension
        {
            get
            {
                // Resolved once from the host application and then cached; any other host throws
                // on first read. Excel, PowerPoint and Word each get their own extension, which is
                // what GetProfiles filters on.
                if (_profileFileExtension == null)
                {
                    switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                    {
                        case Interfaces.Office.OfficeApplicationEnum.Excel:
                        {
                            _profileFileExtension = ".xml";
                            break;
                        }
                        case Interfaces.Office.OfficeApplicationEnum.PowerPoint:
                        {
                            _profileFileExtension = ".xmlp";
                            break;
                        }
                        case Interfaces.Office.OfficeApplicationEnum.Word:
                        {
                            _profileFileExtension = ".xmlw";
                            break;
                        }
                        default:
                        {
                            throw new Exception("OfficeApplication not supported by the COF");
                        }
                    }
                }
                return _profileFileExtension;
            }
        }

        private static string _profileFileExtension;

        private static void LoadStandardProfileControlsIfNeeded()
        {
            // && binds tighter than ||, so this reads Count == 0 || (AppliedProfile != null &&
            // flag). Trace: a first call with no applied profile loads and sets the flag true; a
            // later call after AppliedProfile is set rebuilds once and sets the flag false; if a
            // profile is already applied at the first call, the flag starts false and no rebuild
            // follows.
            if (StandardProfileArtefactControls.Count == 0 || AppliedProfile != null && sReloadStandardProfileControlsForLabels)
            {
                sReloadStandardProfileControlsForLabels = AppliedProfile == null;

                // Each artefact's table is replaced by a new dictionary before filling, so a
                // rebuild drops the earlier entries.
                CofArtefactManager.ForEachArtefact(artefact =>
                {
                    var controls = new OrderedDictionary<string, UpgradedContol>();
                    StandardProfileArtefactControls[artefact] = controls;
                    Model.Profile.FillProfileDictionaryForUpgrade(controls,
                        StandardProfile.CofCustomUi.GetArtefactControls(artefact), null);
                });
            }
        }

        /// <summary>
        /// Merges the IPluginApplicationBuilderDetails of each loaded plugin into the shared static
        /// collections; plugins without that implementation, or that return null details, are
        /// skipped.
        /// </summary>
        private static void AggregateApplicationBuilderPluginDetails()
        {
            foreach (var item in FrameworkGlobals.CofOfficeApplication.Plugins)
            {
                var plugin = item.Value.GetImplementation<IPluginApplicationBuilderDetails>();
                var details = plugin?.GetDetails();

                if (details != null)
                {
                    // plugin-internal tab controls are not contained in the not configurable controls collection
                    // but can be added by the plugin developer
                    var internalTabControls = new HashSet<string>(details.NotConfigurableControls);
                    NotConfigurableControls.UnionWith(internalTabControls);

                    // default tab controls not visible in the initial profile
                    var defaultTabControls = new HashSet<string>(details.NotVisibleDefaultControls);
                    NotVisibleDefaultControls.UnionWith(defaultTabControls);

                    // color handling - retrieve master controls belonging to groups of controls with the same color
                    foreach (var group in details.GroupedControls)
                    {
                        GroupedMasterControls.Add(group.Key);
                        foreach (var slaveId in group.Value)
                        {
                            // When two groups list the same slave, the group seen last becomes its
                            // master; a master reported twice keeps only the last slave list.
                            SlaveControls[slaveId] = group.Key;
                        }

                        DictMasterGroupedControls[group.Key] = group.Value;
                    }

                    var builderControlIds = new HashSet<string>(details.ApplicationBuilderControlIds);
                    ApplicationBuilderControlIds.UnionWith(builderControlIds);

                    if (details.SidePanels != null)
                    {
                        SidePanles.AddRange(details.SidePanels, false);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the master that owns a slave control; returns false, with masterId null, when
        /// the id was never reported as a slave.
        /// </summary>
        public static bool TryGetMasterControl(string slaveId, out string masterId)
        {
            masterId = null;
            return SlaveControls != null && SlaveControls.TryGetValue(slaveId, out masterId);
        }

        public static bool TryGetSlaveControls(string masterId, out List<string> slaves)
        {
            slaves = null;
            return DictMasterGroupedControls != null && DictMasterGroupedControls.TryGetValue(masterId, out slaves);
        }

        public static bool IsMasterControl(string controlId)
        {
            return GroupedMasterControls != null && GroupedMasterControls.Contains(controlId);
        }

        /// <summary>
        /// Set from outside this class; LoadStandardProfileControlsIfNeeded checks whether it is
        /// null to decide on a rebuild.
        /// </summary>
        public static Model.Profile AppliedProfile { get; set; }

        public static Model.Profile StandardProfile
        {
            get
            {
                if (_standardProfile == null)
                {
                    // lazy evaluation of initial ui because we need to wait all plugins are loaded
                    _standardProfile = Model.Profile.GetInitialProfile(new Model.StandardProfile());
                }
                return _standardProfile;
            }
        }

        private static Model.Profile _standardProfile;

        public static Model.Profile CurrentProfile { get; set; }

        /// <summary>
        /// Captures the initial ribbon, context menu and backstage XML from the factories, then
        /// aggregates plugin details, so InitialSidePanels receives the filled side-panel
        /// dictionary.
        /// </summary>
        public static void Initialize()
        {
            Model.Cof.CofCustomUi.InitialRibbonXml = FrameworkGlobals.CofOfficeApplication.RibbonFactory.GetXML();
            Model.Cof.CofCustomUi.InitialContextMenuXml = FrameworkGlobals.CofOfficeApplication.ContextMenuFactory.GetXML();
            Model.Cof.CofCustomUi.InitialBackstageXml = FrameworkGlobals.CofOfficeApplication.BackstageFactory.GetXML();
            AggregateApplicationBuilderPluginDetails();
            Model.Cof.CofCustomUi.InitialSidePanels = SidePanles;

            // An empty user profile directory setting falls back to the configured default
            // directory.
            if (string.IsNullOrEmpty(AppBuilderConfiguration.AppBuilderUserProfileDirectory.Value))
            {
                AppBuilderConfiguration.AppBuilderUserProfileDirectory.Value =
                    AppBuilderConfiguration.DefaultUserProfileDirectory;
            }

            // handle special case to overwrite default value for read only profiles in the AddIn.xml file:
            // delete profiles from the profile object instead of using the raw values (keepItemRaw = false)
            // set value instead of adding to read only profiles in the AddIn.xml file
            if (AppBuilderConfiguration.AppBuilderReadOnlyProfileDirectories.Value ==
                AppBuilderConfiguration.DefaultReadOnlyProfileDirectories)
            {
                AppBuilderConfiguration.AppBuilderReadOnlyProfileDirectories.Value = string.Empty;
            }
        }

        /// <summary>
        /// Lookup levels for default profiles; MaxLevelNumber is not a level, and
        /// GetDefaultProfileFromLevel resolves it to no profile.
        /// </summary>
        public enum DefaultProfileLevel
        {
            User,
            Company,
            Standard,
            MaxLevelNumber
        };

        /// <summary>
        /// The User and Company levels read their path setting; a blank path or the literal
        /// Standard (in any case) yields null, because only the Standard level returns
        /// StandardProfile. For example, a company path set to "standard" gives null.
        /// </summary>
        public static Model.Profile GetDefaultProfileFromLevel(DefaultProfileLevel level)
        {
            string path;

            switch (level)
            {
                case DefaultProfileLevel.User:
                    path = DefaultUserProfilePath.Value;
                    break;
                case DefaultProfileLevel.Company:
                    path = DefaultCompanyProfilePath.Value;
                    break;
                case DefaultProfileLevel.Standard:
                    return StandardProfile;
                default:
                    path = null;
                    break;
            }

            if (string.IsNullOrWhiteSpace(path))
            {
                return null;
            }

            if (IsStandardProfilePath(path))
            {
                return null;
            }

            return GetProfile(path);
        }

        /// <summary>
        /// Picks the host-specific user default-profile setting once and caches the setting object;
        /// its Value can still change later.
        /// </summary>
        public static ITypedSetting<string> DefaultUserProfilePath
        {
            get
            {
                if (_defaultUserProfilePath == null)
                {
                    switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                    {
                        case Interfaces.Office.OfficeApplicationEnum.Excel:
                        {
                            _defaultUserProfilePath = AppBuilderConfiguration.AppBuilderDefaultProfilePath;
                            break;
                        }
                        case Interfaces.Office.OfficeApplicationEnum.PowerPoint:
                        {
                            _defaultUserProfilePath = AppBuilderConfiguration.AppBuilderPptDefaultProfilePath;
                            break;
                        }
                        case Interfaces.Office.OfficeApplicationEnum.Word:
                        {
                            _defaultUserProfilePath = AppBuilderConfiguration.AppBuilderWrdDefaultProfilePath;
                            break;
                        }
                        default:
                        {
                            throw new Exception("OfficeApplication not supported by the COF");
                        }
                    }
                }

                return _defaultUserProfilePath;
            }
        }

        private static ITypedSetting<string> _defaultUserProfilePath;

        public static string DefaultProfilePath
        {
            get
            {
                // Cached after the first read; only SetDefaultUserProfilePath clears it, so later
                // changes to CanCustomizeUserInterface or to the company path go unseen until
                // then.
                if (_defaultProfilePath == null)
                {
                    // if user is allowed to customize his user profile, read c_user_profile, else read c_company_profile
                    if (AppBuilderConfiguration.CanCustomizeUserInterface.Value && !string.IsNullOrEmpty(DefaultUserProfilePath.Value))
                    {
                        _defaultProfilePath = DefaultUserProfilePath.Value;
                    }
                    else
                    {
                        _defaultProfilePath = DefaultCompanyProfilePath.Value;
                    }
                }

                return _defaultProfilePath;
            }
        }

        public static ITypedSetting<string> DefaultCompanyProfilePath
        {
            get
            {
                if (_defaultCompanyProfilePath == null)
                {
                    switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                    {
                        case Interfaces.Office.OfficeApplicationEnum.Excel:
                        {
                            _defaultCompanyProfilePath = AppBuilderConfiguration.AppBuilderExcelDefaultCompanyProfilePath;
                            break;
                        }
                        case Interfaces.Office.OfficeApplicationEnum.PowerPoint:
                        {
                            _defaultCompanyProfilePath = AppBuilderConfiguration.AppBuilderPptDefaultCompanyProfilePath;
                            break;
                        }
                        case Interfaces.Office.OfficeApplicationEnum.Word:
                        {
                            _defaultCompanyProfilePath = AppBuilderConfiguration.AppBuilderWrdDefaultCompanyProfilePath;
                            break;
                        }
                        default:
                        {
                            throw new Exception("OfficeApplication not supported by the COF");
                        }
                    }
                }

                return _defaultCompanyProfilePath;
            }
        }

        private static ITypedSetting<string> _defaultCompanyProfilePath;
        private static string _defaultProfilePath;

        /// <summary>
        /// Stores an empty string instead of null, then drops the cached DefaultProfilePath so that
        /// the next read picks up the new value.
        /// </summary>
        private static void SetDefaultUserProfilePath(string path)
        {
            DefaultUserProfilePath.Value = string.IsNullOrEmpty(path) ? string.Empty : path;
            _defaultProfilePath = null;
        }

        /// <summary>
        /// A null profile, or one without a path, clears the user default.
        /// </summary>
        public static void SetDefaultUserProfile(Model.Profile profile)
        {
            if ((profile != null) && (profile.Path != null))
            {
                SetDefaultUserProfilePath(profile.Path);
            }
            else
            {
                SetDefaultUserProfilePath(null);
            }
        }

        public static string GetDefaultCompanyProfilePath()
        {
            return DefaultCompanyProfilePath?.Value;
        }

        /// <summary>
        /// The literal Standard, in any case, stands for the built-in standard profile rather than
        /// a file path.
        /// </summary>
        private static bool IsStandardProfilePath(string path)
        {
            return string.Compare(path, "Standard", StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        /// <summary>
        /// Uses StandardProfile when no default path is set or the path names Standard; otherwise
        /// builds a Profile from the path without checking that the file exists.
        /// </summary>
        public static Model.Profile GetDefaultProfile()
        {
            if (string.IsNullOrEmpty(DefaultProfilePath) || IsStandardProfilePath(DefaultProfilePath))
            {
                return StandardProfile;
            }

            return GetProfile(DefaultProfilePath);
        }

        /// <summary>
        /// For a StandardProfile, true when no default path is set or the paths match; otherwise
        /// the paths must be equal, so a null profile counts only when DefaultProfilePath is null.
        /// </summary>
        public static bool IsDefaultProfile(Model.Profile profile)
        {
            if (profile is Model.StandardProfile)
            {
                return string.IsNullOrWhiteSpace(DefaultProfilePath) || profile.Path == DefaultProfilePath;
            }
            return profile?.Path == DefaultProfilePath;
        }

        /// <summary>
        /// Non-standard profiles are compared with the user path setting itself, not with
        /// DefaultProfilePath, so a company profile serving as the default returns false here.
        /// </summary>
        public static bool IsDefaultUserProfile(Model.Profile profile)
        {
            if (profile is Model.StandardProfile)
            {
                return string.IsNullOrWhiteSpace(DefaultProfilePath) || profile.Path == DefaultProfilePath;
            }

            return profile?.Path == DefaultUserProfilePath.Value;
        }

        /// <summary>
        /// Case-insensitive, culture-invariant match of the folder against the user profile
        /// directory setting.
        /// </summary>
        public static bool IsUserProfile(string profileFolder)
        {
            return (String.Compare(profileFolder, AppBuilderConfiguration.AppBuilderUserProfileDirectory.Value,
                StringComparison.InvariantCultureIgnoreCase) == 0);
        }

        /// <summary>
        /// Result order: the files of each configured directory in turn, then a new standard
        /// profile instance, then the embedded profile if there is one.
        /// </summary>
        internal static List<Model.Profile> GetProfiles()
        {
            var profiles = new List<Model.Profile>();

            foreach (var directory in Globals.Instance.ProfileDirectories)
            {
                if (!string.IsNullOrWhiteSpace(directory))
                {
                    // Missing directories are created, so the listing does not fail on an absent
                    // folder.
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }

                    string[] files = Directory.GetFiles(directory, string.Format("*{0}", ProfileFileExtension));

                    foreach (var profilePath in files)
                    {
                        var profileExtension = Path.GetExtension(profilePath);

                        // On Windows, a search pattern with a three-character extension such as
                        // *.xml also matches longer extensions like .xmlp and .xmlw, so this exact
                        // comparison keeps only the current host's profile files.
                        if (!string.IsNullOrEmpty(profileExtension) &&
                            profileExtension.ToLowerInvariant() == ProfileFileExtension)
                        {
                            var profile = GetProfile(profilePath);
                            profiles.Add(profile);
                        }
                    }
                }
            }

            // add also the basic solution implemented by the framework
            var standardProfile = Model.Profile.GetInitialProfile(new Model.StandardProfile());
            profiles.Add(standardProfile);

            // import only one embeded profile at the moment
            var embeddedProfile = EmbeddedProfileHelper.GetEmbeddedProfile();
            if (embeddedProfile != null)
            {
                profiles.Add(embeddedProfile);
            }

            return profiles;
        }

        /// <summary>
        /// Builds only Name and Path; the profile content is not read here. Files in the company
        /// folder get the localized company suffix, and files in other non-user folders get the
        /// read-only suffix, each appended after a space unless the name already ends with it. For
        /// example, Sales.xml in the user folder is named Sales.
        /// </summary>
        public static Model.Profile GetProfile(string profilePath)
        {
            var profile = new Model.Profile();
            var profileFolder = Path.GetDirectoryName(profilePath);
            string profileName;

            // The company folder test is an exact, case-sensitive string comparison, whereas
            // IsUserProfile ignores case.
            if (profileFolder == AppBuilderConfiguration.AppBuilderCompanyProfileDirectory.Value)
            {
                profileName = Path.GetFileNameWithoutExtension(profilePath);
                if (!profileName.EndsWith(CofTexts.GetLocalizedText("lbl.EndOfCompanyProfileName", " (company)")))
                {
                    profileName = string.Format("{0} {1}", profileName, CofTexts.GetLocalizedText("lbl.EndOfCompanyProfileName", " (company)"));
                }
            }
            else if (IsUserProfile(profileFolder))
            {
                profileName = Path.GetFileNameWithoutExtension(profilePath);
            }
            else
            {
                profileName = Path.GetFileNameWithoutExtension(profilePath);
                if (!profileName.EndsWith(CofTexts.GetLocalizedText("lbl.EndOfReadOnlyProfileName", " (read-only)")))
                {
                    profileName = string.Format("{0} {1}", profileName, CofTexts.GetLocalizedText("lbl.EndOfReadOnlyProfileName", " (read-only)"));
                }
            }

            profile.Name = profileName;
            profile.Path = profilePath;

            return profile;
        }
    }

    #endregion Profile Manager
}
