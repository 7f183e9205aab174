/*
 * Loads the system replacement rules lazily into a singleton and answers queries on them. Instance
 * deserializes the XML named by a configuration setting, which may be a file or URI to load or the
 * XML text itself, and falls back to an embedded default. It then optionally validates the result
 * and fills two lookup tables before publishing it. The tables are keyed by a combined type and
 * platform ID and start as false for every combination, so IsAllowedReplacement and
 * IsAllowedTarget are plain lookups.
 */
namespace BiControls.SystemReplacement.Rules
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    using BiControls.Properties;

    using DrameVel.Cof.Framework.Extensions;
    using DrameVel.Cof.Interfaces.Configuration;

    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
    using dramevel.ip.bi.pioneer.common.Logging;

    public sealed class SystemReplacementRules
    {
        /// <summary>
        /// Marked volatile so the unlocked null check in Instance sees a fully published object.
        /// </summary>
        private static volatile SystemReplacementRules _instance;
        private static readonly object InstLock = new object();

        /// <summary>
        /// Target ID mapped to whether that type and platform may be a replacement target.
        /// </summary>
        private readonly SortedDictionary<int, bool> _targetLookup = new SortedDictionary<int, bool>();
        /// <summary>
        /// Source ID mapped to a row of target IDs, each true where replacing that source by that
        /// target is allowed.
        /// </summary>
        private readonly SortedDictionary<int, SortedDictionary<int, bool>> _replacementsLookup = new SortedDictionary<int, SortedDictionary<int, bool>>();

        /// <summary>
        /// Built on the first GetDisplayProperties call and keyed by system type.
        /// </summary>
        private IDictionary<SystemType, List<DisplayProperty>> _displayPropertyLookup;

        [XmlAttribute]
        public bool ShowSystemType { get; set; } = true;

        public List<ReplaceableSystem> AllowedSources { get; set; } = new List<ReplaceableSystem>();

        public List<ReplaceableSystem> AllowedTargets { get; set; } = new List<ReplaceableSystem>();

        public List<Replacement> AllowedReplacements { get; set; } = new List<Replacement>();

        public List<DisplayPropertyCollection> DisplayProperties { get; set; } = new List<DisplayPropertyCollection>();

        [XmlAttribute]
        public string Version { get; set; }

        [XmlAttribute]
        public bool ShowExistingConnections { get; set; }

        [XmlAttribute]
        public bool AllowEditing { get; set; }

        public static SystemReplacementRules Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (InstLock)
                    {
                        if (_instance == null)
                        {
                            var instance = Deserialize();

                            if (CanValidate)
                            {
                                Validate(instance);
                            }

                            // The lookups are filled before the instance is assigned, so no caller
                            // can query half-built tables.
                            instance.SetRuleLookups();
                            _instance = instance;
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// When false, Instance skips Validate and uses the deserialized rules as they are.
        /// </summary>
        internal static bool CanValidate { get; set; } = true;

        /// <summary>
        /// Pre-fills both lookups with false for every type and platform pair except type Unknown,
        /// so a query for any such pair finds its key; a pair with type Unknown has no key, and
        /// indexing it throws KeyNotFoundException.
        /// </summary>
        private SystemReplacementRules()
        {
            var systemTypes = Enum.GetValues(typeof(SystemType));
            var platforms = Enum.GetValues(typeof(PlatformTypes));
            var ids = new List<int>();
            var targetIds = new Dictionary<int, bool>();

            foreach (int type in systemTypes)
            {
                if (type == (int)SystemType.Unknown)
                {
                    continue; // Exclude SystemType.Unknown as target
                }

                foreach (var platform in platforms)
                {
                    int id = GetTypePlatformId(type, (int)platform);
                    targetIds.Add(id, false);
                    _targetLookup[id] = false; // Add to dictionary for target replacements
                    ids.Add(id);
                }
            }

            // Each source row gets its own copy of the target map, so marking one pair true leaves
            // the other rows unchanged.
            ids.ForEach(i => _replacementsLookup[i] = new SortedDictionary<int, bool>(targetIds));
        }

        public List<DisplayProperty> GetDisplayProperties(SystemType systemType)
        {
            if (_displayPropertyLookup == null)
            {
                _displayPropertyLookup = new Dictionary<SystemType, List<DisplayProperty>>();

                // The collection with type Unknown holds the properties common to every type; it
                // gets its own entry, deduplicated by Name, and is merged into each other type's
                // list, again deduplicated by Name.
                var commonPropertyCollection = DisplayProperties.FirstOrDefault(pc => pc.SystemType == SystemType.Unknown);
                var commonProperties = commonPropertyCollection?.Properties.ToList() ?? new List<DisplayProperty>();
                _displayPropertyLookup[SystemType.Unknown] = commonProperties.DistinctBySelector(p => p.Name).ToList();

                foreach (var collection in DisplayProperties.Where(pc => pc.SystemType != SystemType.Unknown))
                {
                    _displayPropertyLookup[collection.SystemType] = commonProperties.Union(collection.Properties).DistinctBySelector(p => p.Name).ToList();
                }
            }

            if (!_displayPropertyLookup.TryGetValue(systemType, out var properties))
            {
                // A type with no collection gets a fresh list holding only a mandatory SystemId
                // property; Unknown always has an entry, which is empty if no common collection
                // exists.
                return new List<DisplayProperty> { new DisplayProperty { Name = "SystemId", IsMandatory = true } };
            }

            return properties;
        }

        public bool IsAllowedReplacement(SystemType sourceType, PlatformTypes sourcePlatform, SystemType targetType, PlatformTypes targetPlatform)
        {
            int sourceId = GetTypePlatformId((int)sourceType, (int)sourcePlatform);
            int targetId = GetTypePlatformId((int)targetType, (int)targetPlatform);

            return _replacementsLookup[sourceId][targetId];
        }

        public bool IsAllowedTarget(SystemType targetType, PlatformTypes targetPlatform)
        {
            int targetId = GetTypePlatformId((int)targetType, (int)targetPlatform);
            return _targetLookup[targetId];
        }

        internal static void Reset()
        {
            // The next Instance read loads and builds the rules again.
            _instance = null;
        }

        /// <summary>
        /// Calculates the int ID for a given SystemType and PlatformType combination.
        /// </summary>
        /// <remarks>
        /// The offset of 1 is used, because the platform values start from -1.
        /// </remarks>
        /// <param name="type">The system type.</param>
        /// <param name="platform">The platform type</param>
        /// <returns>A corresponding ID.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static int GetTypePlatformId(int type, int platform)
        {
            // For example, type 3 on platform -1 gives 4*100 + 0 = 400, and on platform 2 gives
            // 400 + 3 = 403; the platform part stays distinct only while platform + 1 is below
            // 100.
            return ((type + 1) * 100) + (platform + 1);
        }

        /// <summary>
        /// Synchronized locks on the type, so two Deserialize calls never run at the same time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static SystemReplacementRules Deserialize()
        {
            var serializer = new XmlSerializer(typeof(SystemReplacementRules));

            var xmlRules = Configuration.SystemReplacementConfiguration.Instance.SystemReplacementRules.Value;
            var useDefaultRules = false;
            if (!string.IsNullOrWhiteSpace(xmlRules))
            {
                // A setting that loads as a document from a file or URI is replaced by that
                // document's text; otherwise the setting itself is parsed as rules XML.
                xmlRules = TryLoadRulesFromUri(xmlRules, out var rulesDoc) ? rulesDoc.ToString(SaveOptions.OmitDuplicateNamespaces) : xmlRules;
            }
            else
            {
                CoLogger.Write($"Rules from setting SystemReplacementRules is empty. Default will be used.", CoLogger.Severity.Verbose);
                // With no setting the embedded default is used, and any error in parsing it is
                // rethrown below.
                xmlRules = Resources.SystemReplacementRules ?? throw new InvalidOperationException("Resource SystemReplacementRules is null");
                useDefaultRules = true;
            }

            // try, with default rules on error
            for (int i = 0; i < 2; i++)
            {
                // At most two attempts run: first the configured rules, then the embedded default
                // after a failure; a failure on the default rethrows.
                try
                {
                    using (TextReader reader = new StringReader(xmlRules))
                    {
                        SystemReplacementRules rules = (SystemReplacementRules)serializer.Deserialize(reader);

                        if (rules != null)
                        {
                            // The XML attribute value is overwritten by the live setting, and
                            // later changes of that setting reach ShowSystemTypeOnValueChanged
                            // through a weak event subscription.
                            rules.ShowSystemType = Configuration.SystemReplacementConfiguration.Instance.ShowSystemTypeInReplacementUi.Value;
                            WeakEventManager<ITypedSetting<bool>, ValueChangedEventArgs<bool>>.AddHandler(
                                Configuration.SystemReplacementConfiguration.Instance.ShowSystemTypeInReplacementUi,
                                nameof(ITypedSetting<bool>.ValueChanged),
                                ShowSystemTypeOnValueChanged);
                        }

                        return rules;
                    }
                }
                catch (Exception ex)
                {
                    if (useDefaultRules)
                    {
                        throw;
                    }

                    CoLogger.Write($"Error while deserializing rules xml (default will be used): {ex}.\r\n\r\nRules:\r\n {xmlRules}", CoLogger.Severity.Error);

                    xmlRules = Resources.SystemReplacementRules;
                    useDefaultRules = true;
                }
            }

            return null;
        }

        private static void ShowSystemTypeOnValueChanged(object sender, ValueChangedEventArgs<bool> e)
        {
            // Goes through Instance, so after Reset this reloads the rules before setting the
            // flag.
            Instance.ShowSystemType = e.NewValue;
        }

        /// <summary>
        /// Marks the allowed pairs in both lookups; replacements that fail IsValid are skipped, and
        /// AllowedSources is not used here.
        /// </summary>
        private void SetRuleLookups()
        {
            foreach (var replacement in AllowedReplacements)
            {
                if (!replacement.IsValid())
                {
                    continue;
                }

                var sourceSys = replacement.Source;
                var targetSys = replacement.Target;
                var sourceId = GetTypePlatformId((int)sourceSys.Type, (int)sourceSys.Platform);
                var targetId = GetTypePlatformId((int)targetSys.Type, (int)targetSys.Platform);

                _replacementsLookup[sourceId][targetId] = true;

                if (replacement.BiDirectional)
                {
                    // A bidirectional rule also marks the reverse pair, from target to source.
                    _replacementsLookup[targetId][sourceId] = true;
                }
            }

            AllowedTargets.ForEach(t => _targetLookup[GetTypePlatformId((int)t.Type, (int)t.Platform)] = true);
        }

        private static void Validate(SystemReplacementRules rules)
        {
            // Rejects rules where any of the three lists is empty or any replacement system has
            // Role None; entry counts and role pairing are left to Replacement.IsValid, whose
            // failures make SetRuleLookups skip that rule.
            if (rules.AllowedSources.Count < 1 || rules.AllowedTargets.Count < 1 || rules.AllowedReplacements.Count < 1)
            {
                throw new InvalidOperationException("At least 1 item from AllowedSources, AllowedTargets and AllowedReplacements shall be available in replacement rules.");
            }

            if (rules.AllowedReplacements.Any(r => r.Systems.Any(s => s.Role == ReplacementRoles.None)))
            {
                throw new InvalidOperationException("System replacement rules xml contains AllowedReplacements without any Role.");
            }
        }

        /// <summary>
        /// Returns true with the loaded document only when the expanded setting is an absolute URI
        /// and, for a file URI, the file exists. Load errors are logged and give false, and the
        /// caller then treats the setting as XML text.
        /// </summary>
        private static bool TryLoadRulesFromUri(string file, out XDocument rulesDoc)
        {
            rulesDoc = null;
            try
            {
                file = Environment.ExpandEnvironmentVariables(file);
                if (!Uri.TryCreate(file, UriKind.Absolute, out var uri))
                {
                    return false;
                }

                rulesDoc = !uri.IsFile || File.Exists(file) ? XDocument.Load(uri.AbsoluteUri) : null;
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Error while loading system replacement rules form file '{file}': {ex}", CoLogger.Severity.Error);
            }

            return rulesDoc != null;
        }
    }
}
