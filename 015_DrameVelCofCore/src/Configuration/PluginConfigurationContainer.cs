/*
 * Serves typed settings from three XML documents (machine, roaming user and local user) whose
 * paths come from the file map. Per-setting meta information, read once from the machine document,
 * decides which level a setting may come from. GetTypedSetting first checks the shared cache, then
 * walks the allowed level documents, and otherwise falls back to the default; it caches whatever
 * it builds and raises SettingRequested. Value and level changes are written into the matching
 * in-memory document and then saved. The documents must load before the meta information, and
 * SetListTypedSettings supplies the ordered list that the update and sort calls pass on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DrameVel.Cof.Core.Configuration.Tools;
using DrameVel.Cof.Core.Configuration.SupportedSettingTypeValueConverters;
using DrameVel.Cof.Core.Logging;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Logging;
using System.IO;

namespace DrameVel.Cof.Core.Configuration
{
    /// <summary>
    /// Holds one level's document with its path. HasFile is false for an in-memory skeleton until a
    /// save succeeds.
    /// </summary>
    public class XDocumentPair
    {
        public XDocumentPair() { }

        public XDocument Document { get; set; }
        public string FilePath { get; set; }
        public bool HasFile { get; set; }
    }

    public class PluginConfigurationContainer : ISettingChanger
    {
        private readonly ConfigurationFilemap _configurationFileMap;
        /// <summary>
        /// Cache of built settings keyed by name and level; it also holds the meta information read
        /// from the machine document.
        /// </summary>
        private readonly SettingsCache _settingsByLevels = new SettingsCache();
        private XDocumentPair _appLevelDoc;
        private XDocumentPair _roamingLevelDoc;
        private XDocumentPair _localLevelDoc;

        /// <summary>
        /// Filled by SetListTypedSettings, sorted by containing type name and then by setting name;
        /// it is null until that call.
        /// </summary>
        List<ISettingGenericValueIndependentData> mOrderedSettingGenericValueIndependentDatas;
        /// <summary>
        /// When true, files are not read at load time and GetTypedSetting returns fresh defaults.
        /// </summary>
        bool _requestDefaultsAlways;

        /// <summary>
        /// When true, SettingValueChanged returns before touching any document, so value changes
        /// are never persisted.
        /// </summary>
        readonly bool _alwaysSkipPersistingValues;
        public event EventHandler<ConfigurationRequestedEventArgs> SettingRequested;

        public PluginConfigurationContainer(
            ConfigurationFilemap configurationFileMap,
            bool defaultsAlways,
            bool alwaysSkipPersistingValues)
        {
            _configurationFileMap = configurationFileMap;
            _requestDefaultsAlways = defaultsAlways;
            _alwaysSkipPersistingValues = alwaysSkipPersistingValues;

            // Documents must load first, because EnsureMetaInformationLoaded reads the
            // machine-level document.
            EnsureDocumentsLoaded();
            EnsureMetaInformationLoaded();
        }

        public ITypedSetting<T> GetTypedSetting<T>(
            string name,
            T defaultValue,
            string configPrefix,
            bool publish,
            ConfigurationLevel configurationLevelRequested,
            bool isComplex,
            bool isVisibleInConfigurationUi,
            bool isEncrypted = false)
        {
            TypedSetting<T> returnObject;
            ConfigurationLevel configLevelToUse;

            // If the setting is listed in the meta information, its level from there caps the
            // requested level; otherwise the requested level is used as is.
            var metaInfoAvailable = _settingsByLevels.GetAllowedConfigurationLevelFromSettingsMetaInformation(name, out configLevelToUse);
            var maxAllowedConfigLevel = metaInfoAvailable ? configLevelToUse : configurationLevelRequested;

            if (_requestDefaultsAlways)
            {
                // This branch builds a new default setting on every call, without consulting the
                // cache or raising SettingRequested.
                returnObject = SetupFromDefault(name, defaultValue, publish, configPrefix, maxAllowedConfigLevel, isComplex, isVisibleInConfigurationUi, isEncrypted);
                returnObject.ReadInformation.ConfigurationLevelRequested = configurationLevelRequested;
                return returnObject;
            }

            // A cache hit returns the shared instance and only refreshes the requested level, then
            // reports the request as Subsequent.
            returnObject = _settingsByLevels.GetSettingByLevel<T>(name, maxAllowedConfigLevel);
            if (returnObject != null)
            {
                returnObject.ReadInformation.ConfigurationLevelRequested = configurationLevelRequested;
                OnSettingRequested(
                    new ConfigurationRequestedEventArgs(
                        returnObject.ReadInformation,
                        RequestedTime.Subsequent));
                return returnObject;
            }

            if (metaInfoAvailable)
            {
                // build new typed setting
                EnsureDocumentsLoaded();

                // Math.Min on the enum values picks whichever of the allowed and requested levels
                // has the smaller numeric value as the start of the walk.
                var levelsToCheck = ConfigurationUtil.GetOrderedLevelsToCheck(
                    (ConfigurationLevel)Math.Min(
                    (int)maxAllowedConfigLevel,
                    (int)configurationLevelRequested));
                foreach (var level in levelsToCheck)
                {
                    // Levels with a smaller enum value than the meta-information level are
                    // skipped, even if the ordered list contains them.
                    if (configLevelToUse <= level)
                    {
                        var documentPairContainingSetting = GetDocumentForConfigurationLevel(level);
                        XDocument docContainingSetting = null;
                        if (documentPairContainingSetting != null)
                        {
                            docContainingSetting = documentPairContainingSetting.Document;
                        }

                        // A missing document pair means null is passed here as the document.
                        var element = ConfigurationDocumentUpdate.Instance.CreateSettingElementFromDocumentByName(docContainingSetting, name);
                        if (element != null)
                        {
                            string typeName = _settingsByLevels.GetTypeFromSettingsMetaInformation(name);
                            returnObject = CreateSetting(
                                typeName,
                                publish,
                                maxAllowedConfigLevel,
                                defaultValue,
                                configPrefix,
                                element,
                                isComplex,
                                isVisibleInConfigurationUi,
                                isEncrypted);

                            string path = string.Empty;
                            if (!returnObject.UseDefault)
                            {
                                if (documentPairContainingSetting != null)
                                {
                                    path = documentPairContainingSetting.FilePath;
                                }
                                returnObject.ReadInformation.LocationLoadedFromPath = path;
                            }

                            var registration = MapRegistrationInfoForAnalyze<T>(path != string.Empty, level);
                            returnObject.ReadInformation.LocationLoadedFrom = registration;

                            // Cached under the capped level rather than the one the element was
                            // found in. The loop stops at the first level that has an element.
                            _settingsByLevels.AddSettingByLevel<T>(returnObject, maxAllowedConfigLevel);

                            break;
                        }
                    }
                }
            }
            else
            {
                // Settings not in the meta information always come from their default, whatever
                // the documents contain.
                returnObject = SetupFromDefault(name, defaultValue, publish, configPrefix, maxAllowedConfigLevel, isComplex, isVisibleInConfigurationUi, isEncrypted);
            }
            // Covers settings that are in the meta information but have no element at any checked
            // level.
            if (returnObject == null)
            {
                returnObject = SetupFromDefault(name, defaultValue, publish, configPrefix, maxAllowedConfigLevel, isComplex, isVisibleInConfigurationUi, isEncrypted);
            }
            // RegistrationMode reflects only whether meta information exists, separate from
            // LocationLoadedFrom, which reflects where the value was read.
            returnObject.ReadInformation.RegistrationMode = MapRegistrationInfoForAnalyze<T>(metaInfoAvailable, configLevelToUse);
            returnObject.ReadInformation.ConfigurationLevelRequested = configurationLevelRequested;
            OnSettingRequested(new ConfigurationRequestedEventArgs(returnObject.ReadInformation, RequestedTime.Firstly));
            return returnObject;
        }

        protected virtual void OnSettingRequested(ConfigurationRequestedEventArgs e)
        {
            SettingRequested?.Invoke(this, e);
        }

        /// <summary>
        /// Maps a registration to Machine → PerMachine, Roaming → UserRoaming and any other level →
        /// UserLocal; an unregistered setting gives NoFile whatever the level.
        /// </summary>
        static Registration MapRegistrationInfoForAnalyze<T>(bool isCurrentlyRegistered,
            ConfigurationLevel configLevelAllowed)
        {
            if (isCurrentlyRegistered)
            {
                switch (configLevelAllowed)
                {
                    case ConfigurationLevel.Machine:
                    {
                        return Registration.PerMachine;
                    }
                    case ConfigurationLevel.Roaming:
                    {
                        return Registration.UserRoaming;
                    }
                    default:
                    {
                        return Registration.UserLocal;
                    }
                }
            }
            else
            {
                return Registration.NoFile;
            }
        }

        /// <summary>
        /// Builds a setting whose value and default are both the supplied default, marks it as
        /// having no file, and caches it at the given level.
        /// </summary>
        TypedSetting<T> SetupFromDefault<T>(
            string name,
            T defaultValue,
            bool publish,
            string configPrefix,
            ConfigurationLevel configLevelToUse,
            bool isComplex,
            bool isVisibleInConfigurationUi,
            bool isEncrypted)
        {
            TypedSetting<T> tmpTypedSetting = new TypedSetting<T>(name, defaultValue, defaultValue, configLevelToUse, publish, configPrefix, this, isComplex, isEncrypted);
            tmpTypedSetting.ReadInformation.IsCreatedFromDefault = true;
            tmpTypedSetting.ReadInformation.LocationLoadedFromPath = "";
            tmpTypedSetting.ReadInformation.LocationLoadedFrom = Registration.NoFile;
            tmpTypedSetting.ReadInformation.IsSettingVisibleInConfigurationUi = isVisibleInConfigurationUi;

            _settingsByLevels.AddSettingByLevel<T>(tmpTypedSetting, configLevelToUse);
            return tmpTypedSetting;
        }

        protected virtual void EnsureMetaInformationLoaded()
        {
            // The cache flag keeps the meta information from being filled twice.
            if (_settingsByLevels.IsMetaInfoLoaded)
            {
                return;
            }

            // Meta information comes only from the machine-level document. When defaults are
            // forced at construction, that document is a skeleton holding just an empty
            // configSections element.
            List<SettingMetaInfo> tmpList = ConfigurationDocumentUpdate.Instance.CreateSettingMetaInfoFromDocument(_appLevelDoc.Document);

            _settingsByLevels.FillMetaInformation(tmpList);
        }

        /// <summary>
        /// Loads only the levels still null, so after construction the documents stay in memory and
        /// later changes to the files on disk are not reread. A subclass can set a document
        /// property to null to force a reload on the next call.
        /// </summary>
        protected virtual void EnsureDocumentsLoaded()
        {
            if (_appLevelDoc == null)
            {
                LoadDocument(_configurationFileMap.ExeConfigFilename, ref _appLevelDoc, true);
            }

            if (_roamingLevelDoc == null)
            {
                LoadDocument(_configurationFileMap.RoamingUserConfigFilename, ref _roamingLevelDoc, false);
            }

            if (_localLevelDoc == null)
            {
                LoadDocument(_configurationFileMap.LocalUserConfigFilename, ref _localLevelDoc, false);
            }
        }

        void LoadDocument(string filePath, ref XDocumentPair docPair, bool isMachineLevelDocument)
        {
            // A missing file, a forced-defaults mode, or a file that fails to parse all leave an
            // in-memory skeleton with HasFile false.
            if (File.Exists(filePath) && !_requestDefaultsAlways)
            {
                if (!GetConfigDocument(filePath, out docPair))
                {
                    docPair = BuildConfigDocumentPair(filePath, isMachineLevelDocument);
                }
            }
            else
            {
                docPair = BuildConfigDocumentPair(filePath, isMachineLevelDocument);
            }
        }

        XDocumentPair BuildConfigDocumentPair(string filePath, bool isMachineLevelDocument)
        {
            // Every skeleton gets the standalone "yes" declaration and a configuration root; only
            // the machine-level one also gets a configSections child.
            XDeclaration declaration = new XDeclaration("1.0", "utf-8", "yes");
            var doc = new XDocument(
                declaration,
                new XElement("configuration"));
            if (isMachineLevelDocument)
            {
                doc.Descendants("configuration").Single().Add(new XElement("configSections"));
            }
            return new XDocumentPair { Document = doc, FilePath = filePath, HasFile = false };
        }

        /// <summary>
        /// Always updates the machine-level document's section entry for the setting, whatever the
        /// setting's own level. It saves that document only when the section was appended or
        /// changed, then points the read information at the document for the setting's level.
        /// </summary>
        public void ChangeSettingConfigurationLevel<T>(ITypedSetting<T> setting, T newValueToPersist)
        {
            var levelThatTakesPriorityOverDefault = ConfigurationLevel.Machine;
            var settingLevel = setting.ConfigurationLevel;
            var documentForPotentionallyOverwritingLevel = GetDocumentForConfigurationLevel(levelThatTakesPriorityOverDefault);
            // Throws NotSupportedException if the setting's level is not Machine, Roaming or
            // Local.
            var documentSettingContainsLevel = GetDocumentForConfigurationLevel(settingLevel);

            bool isNewSectionInDocAppended;
            AddOrUpdateConfigSectionForDocument(documentForPotentionallyOverwritingLevel, setting, out isNewSectionInDocAppended);
            if (isNewSectionInDocAppended)
            {
                SaveDocumentToLevel(documentForPotentionallyOverwritingLevel, levelThatTakesPriorityOverDefault);
            }

            var newRegistration = MapRegistrationInfoForAnalyze<T>(true, settingLevel);
            setting.ReadInformation.RegistrationMode = newRegistration;
            setting.ReadInformation.IsCreatedFromDefault = false;
            setting.ReadInformation.LocationLoadedFromPath = documentSettingContainsLevel.FilePath;
            setting.ReadInformation.LocationLoadedFrom = newRegistration;
        }

        /// <summary>
        /// The flag is handed on as levelWasUpdated; when true, it bypasses the user-change and
        /// registration checks.
        /// </summary>
        public void ChangeSettingValue<T>(ITypedSetting<T> setting, T newValueToPersist, bool levelUpdateAttemptAllowChangeSettingValue)
        {
            SettingValueChanged(setting, newValueToPersist, levelUpdateAttemptAllowChangeSettingValue);
        }

        void SettingValueChanged<T>(ITypedSetting<T> setting, T newValueToPersist, bool levelWasUpdated)
        {
            if (_alwaysSkipPersistingValues)
            {
                return;
            }

            if (!levelWasUpdated)
            {
                // Without a level update, only settings that allow user change and appear in the
                // meta information are written.
                var skip = !setting.AllowUserChange || !_settingsByLevels.IsSettingRegisteredCurrently(setting.Name);
                if (skip)
                {
                    return;
                }
            }

            var settingLevel = setting.ConfigurationLevel;
            var documentContainingSettingLevel = GetDocumentForConfigurationLevel(settingLevel);

            // The in-memory document is changed even when the save that follows does nothing.
            AddOrUpdateSettingForDocument(documentContainingSettingLevel.Document, setting, newValueToPersist);
            SaveDocumentToLevel(documentContainingSettingLevel, settingLevel);

            setting.ReadInformation.LocationLoadedFromPath = documentContainingSettingLevel.FilePath;
            // Passing false makes this NoFile whatever the level, while the path points at the
            // document just written.
            setting.ReadInformation.LocationLoadedFrom = MapRegistrationInfoForAnalyze<T>(false, setting.ConfigurationLevel);
        }

        void SaveDocumentToLevel(
            XDocumentPair documentPair,
            ConfigurationLevel configurationLevel)
        {
            // The save path comes from the file map for the level, not from the pair's FilePath.
            string fullPath = _configurationFileMap.GetFilePathForConfigurationLevel(
                configurationLevel);

            SaveDocument(documentPair, fullPath);
        }

        void SaveDocument(XDocumentPair documentPair, string fullPath)
        {
            // An empty path or a read-only existing file leaves the change in memory only. HasFile
            // is set only after Save returns, and exceptions from Save propagate.
            if (string.IsNullOrEmpty(fullPath))
            {
                return;
            }

            var fileInfo = new FileInfo(fullPath);
            if (fileInfo.Exists)
            {
                if (fileInfo.IsReadOnly)
                {
                    // cannot save configuration.
                    return;
                }
            }

            documentPair.Document.Save(fullPath);
            documentPair.HasFile = true;
        }

        /// <summary>
        /// Only parse errors are caught; File.OpenRead sits outside the try blocks, so failures
        /// opening the file propagate to the caller.
        /// </summary>
        bool GetConfigDocument(string fullPath, out XDocumentPair documentPair)
        {
            var success = false;
            XDocument document = null;

            using (var configurationFile = File.OpenRead(fullPath))
            {
                try
                {
                    document = XDocument.Load(configurationFile);
                    success = true;
                }
                catch (XmlException exception)
                {
                    TraceLog.Error(
                        new LogCategory("ConfigurationFramework"),
                        exception,
                        "XmlException occurred during loading configuration from location {0}. Line number {1}, line position {2} are invalid" + Environment.NewLine,
                        fullPath,
                        exception.LineNumber,
                        exception.LinePosition);
                }
                catch (Exception ex)
                {
                    TraceLog.Error(
                        new LogCategory("ConfigurationFramework"),
                        ex,
                        "Error loading configuration from location {0}" + Environment.NewLine,
                        fullPath);
                }
                // A file that fails to parse is copied to a backup next to it, and a failed backup
                // is only logged.
                if (!success)
                {
                    try
                    {
                        BackupSettingsFile(fullPath);
                    }
                    catch (Exception exception)
                    {
                        TraceLog.Error(
                            new LogCategory("ConfigurationFramework"),
                            exception,
                            "Error writing backup configuration from location {0}" + Environment.NewLine,
                            fullPath);
                    }
                }

                // On failure the Document is null, but HasFile is still true. LoadDocument
                // replaces this pair because the method returns false.
                documentPair = new XDocumentPair { Document = document, FilePath = fullPath, HasFile = true };

                return success;
            }

        }

        void BackupSettingsFile(string fullPath)
        {
            // The suffix is the current local time as a Windows file time. Two backups within the
            // same tick would collide, and File.Copy then throws into the caller's catch.
            var newFileName = string.Concat(fullPath, "_", DateTime.Now.ToFileTime());
            File.Copy(fullPath, newFileName);
        }

        void AddOrUpdateConfigSectionForDocument<T>(
            XDocumentPair documentPair,
            ITypedSetting<T> setting,
            out bool isSectionNewlyCreatedOrChanged)
        {
            // Passes the ordered list from SetListTypedSettings, which is null if that method was
            // never called.
            ConfigurationDocumentUpdate.Instance.CreateOrUpdateConfigSectionsElementBySetting<T>(setting, documentPair.Document, mOrderedSettingGenericValueIndependentDatas, out isSectionNewlyCreatedOrChanged);
        }

        void AddOrUpdateSettingForDocument<T>(XDocument document, ITypedSetting<T> setting, T
            newValueToPersist)
        {
            ConfigurationDocumentUpdate.Instance.CreateOrUpdateSettingElementBySetting<T>(setting, newValueToPersist, document, mOrderedSettingGenericValueIndependentDatas);
        }

        TypedSetting<T> CreateSetting<T>(
            string typeName,
            bool publish,
            ConfigurationLevel configurationRequestLevel,
            T defaultValue,
            string configPrefix,
            XElement element,
            bool isComplexSetting,
            bool isVisibleInConfigurationUi,
            bool isEncrypted)
        {
            // The name comes from the element's local name, not from the name the caller asked
            // for.
            var name = element.Name.LocalName;
            string value = null;

            if (isComplexSetting)
            {
                // Complex values prefer the first CDATA node and otherwise take the first text
                // node. XCData derives from XText, so the CDATA check has to come first to be
                // meaningful.
                var cdataNode = element.DescendantNodes().OfType<XCData>().FirstOrDefault();
                if (cdataNode != null)
                {
                    value = cdataNode.Value;
                }
                else
                {
                    var xmlNode = element.DescendantNodes().OfType<XText>().FirstOrDefault();
                    if (xmlNode != null)
                    {
                        value = xmlNode.Value;
                    }
                }
            }
            else
            {
                // The attribute name is matched ignoring case, so "value", "Value" and "VALUE" all
                // work.
                var valueAttr = element.Attributes().FirstOrDefault(
                    a => string.Compare(
                        a.Name.LocalName, "value", StringComparison.OrdinalIgnoreCase) == 0);
                if (valueAttr != null)
                {
                    value = valueAttr.Value;
                }
            }

            var useDefaultAttribute = element.Attribute("useDefault");
            var useDefault = false;
            if (useDefaultAttribute != null)
            {
                // bool.TryParse accepts only "true" or "false" in any case; for example, "yes" or
                // "1" leaves useDefault false.
                bool.TryParse(useDefaultAttribute.Value, out useDefault);
            }

            TypedSetting<T> returnObject;
            // For example, <X useDefault="true" value="5"/> yields the default and ignores 5, and
            // an element with no value also falls back to the default.
            if (useDefault || value == null)
            {
                returnObject = new TypedSetting<T>(
                    name,
                    defaultValue,
                    defaultValue,
                    configurationRequestLevel,
                    publish,
                    configPrefix,
                    this,
                    isComplexSetting,
                    isEncrypted);

                // Forced to true so that a missing value also counts as using the default.
                useDefault = true;
            }
            else
            {
                returnObject = CreateSettingParseValue(
                    typeName,
                    publish,
                    configurationRequestLevel,
                    name,
                    value,
                    defaultValue,
                    configPrefix,
                    isComplexSetting,
                    isEncrypted);
            }

            returnObject.UseDefault = useDefault;
            returnObject.ReadInformation.IsCreatedFromDefault = useDefault;
            returnObject.ReadInformation.IsSettingVisibleInConfigurationUi = isVisibleInConfigurationUi;
            return returnObject;
        }

        TypedSetting<T> CreateSettingParseValue<T>(
            string typeName,
            bool publish,
            ConfigurationLevel configurationRequestLevel,
            string name,
            string value,
            T defaultValue,
            string configPrefix,
            bool isComplexSetting,
            bool isEncrypted)
        {
            // The list is rebuilt on every call, and its order decides which converter is tried
            // first when several accept the same type name.
            var converters = new List<ISupportedSettingTypeValueConverter>();
            converters.Add(new TypeValueConverterForBool());
            converters.Add(new TypeValueConverterForInt32());
            converters.Add(new TypeValueConverterForString());
            converters.Add(new TypeValueConverterForDouble());
            converters.Add(new TypeValueConverterForDecimal());
            converters.Add(new TypeValueConverterForEnum(typeof(T)));

            T typedSettingValue = default(T);
            // typeName must be non-null here, or ToLowerInvariant throws a NullReferenceException.
            var typeNameLower = typeName.ToLowerInvariant();
            var conversionSuccessful = false;
            foreach (var converter in converters)
            {
                if (!converter.CanConvert(typeNameLower))
                {
                    continue;
                }

                // A converter that accepts the type but throws is logged, and the next accepting
                // converter is tried.
                try
                {
                    typedSettingValue = converter.Convert<T>(value);
                    conversionSuccessful = true;
                    break;
                }
                catch (Exception exception)
                {
                    TraceLog.Error(
                        new LogCategory("ConfigurationFramework"),
                        exception,
                        "An exception occurred while converting a value declared as {0} in the configuration into a TypedSetting of type {1}. Name of setting is {2}." + Environment.NewLine + " This is usually an indication of an outdated .config file in %programdata%.",
                        typeNameLower,
                        typeName,
                        name
                    );
                }
            }

            if (!conversionSuccessful)
            {
                // Reached when no converter accepts the type name or every accepting one throws.
                throw new ArgumentException(typeName);
            }

            return new TypedSetting<T>(
                name,
                typedSettingValue,
                defaultValue,
                configurationRequestLevel,
                publish,
                configPrefix,
                this,
                isComplexSetting,
                isEncrypted);
        }

        XDocumentPair GetDocumentForConfigurationLevel(
            ConfigurationLevel level)
        {
            // Any level other than the three named ones throws NotSupportedException.
            switch (level)
            {
                case ConfigurationLevel.Machine:
                {
                    return _appLevelDoc;
                }
                case ConfigurationLevel.Roaming:
                {
                    return _roamingLevelDoc;
                }
                case ConfigurationLevel.Local:
                {
                    return _localLevelDoc;
                }
                default:
                {
                    throw new NotSupportedException(level.ToString());
                }
            }
        }

        public string Prefix
        {
            get { return _configurationFileMap.Prefix; }
        }

        internal void SetRequestDefault(bool defaultsAlways)
        {
            // Affects only later GetTypedSetting calls and later loads; documents already loaded
            // stay as they are.
            _requestDefaultsAlways = defaultsAlways;
        }

        internal void SetListTypedSettings(List<ISettingGenericValueIndependentData> iListOfSettings)
        {
            // The sort key is the containing type's name and then the setting name; each call
            // replaces the previous list.
            var ordered =
                from element in iListOfSettings
                orderby element.ContainingType.Name, element.Name
                select element;

            mOrderedSettingGenericValueIndependentDatas = new List<ISettingGenericValueIndependentData>();
            mOrderedSettingGenericValueIndependentDatas.AddRange(ordered);
        }

        /// <summary>
        /// Sorts and re-saves only documents that have a file; the machine-level one also needs the
        /// flag. Each is saved to its own FilePath rather than to the file-map path.
        /// </summary>
        public void SortPersistedDocument(bool alsoSortAdminRequiringConfiguration)
        {
            var tmp = ConfigurationDocumentUpdate.Instance;

            // The non-short-circuit & evaluates both operands, which makes no difference for these
            // two booleans.
            if (_appLevelDoc.HasFile & alsoSortAdminRequiringConfiguration)
            {
                _appLevelDoc.Document = tmp.SortDocumentAndPersist(_appLevelDoc.Document, mOrderedSettingGenericValueIndependentDatas);
                SaveDocument(_appLevelDoc, _appLevelDoc.FilePath);
            }

            if (_roamingLevelDoc.HasFile)
            {
                _roamingLevelDoc.Document = tmp.SortDocumentAndPersist(_roamingLevelDoc.Document, mOrderedSettingGenericValueIndependentDatas);
                SaveDocument(_roamingLevelDoc, _roamingLevelDoc.FilePath);
            }

            if (_localLevelDoc.HasFile)
            {
                _localLevelDoc.Document = tmp.SortDocumentAndPersist(_localLevelDoc.Document, mOrderedSettingGenericValueIndependentDatas);
                SaveDocument(_localLevelDoc, _localLevelDoc.FilePath);
            }
        }

        /// <summary>
        /// Lets subclasses replace or clear a level's document; null triggers a reload on the next
        /// EnsureDocumentsLoaded.
        /// </summary>
        protected XDocumentPair AppLevelDoc
        {
            get { return _appLevelDoc; }
            set { _appLevelDoc = value; }
        }

        protected XDocumentPair RoamingLevelDoc
        {
            get { return _roamingLevelDoc; }
            set { _roamingLevelDoc = value; }
        }

        protected XDocumentPair LocalLevelDoc
        {
            get { return _localLevelDoc; }
            set { _localLevelDoc = value; }
        }
    }

    /// <summary>
    /// The record that CreateSettingMetaInfoFromDocument returns and FillMetaInformation stores: a
    /// setting's name, the type name the converters match, and its allowed level.
    /// </summary>
    public class SettingMetaInfo
    {
        public string Name { get; set; }
        public string SettingTypeName { get; set; }
        public ConfigurationLevel ConfigLevel { get; set; }
    }
}
