using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Configuration.Tools;

namespace DrameVel.Cof.Core.Configuration.Tools
{
    /// <summary>
    /// The meta info service is a component which is instructed to
    /// bootstrap as many settings as possible in the system.
    /// It will be instructed by the config editor (tool) to do so
    /// and the objects inside the settings will be introspected
    /// and information gathered.
    /// 
    /// Information gathered is used to create meta information
    /// objects which then are then handed to the component which
    /// implements a callback and the algorithm in the external
    /// tool can the decide what to do with the information provided.
    /// </summary>
    public class MetaInfoService: IMetaInfoService
    {
        /// <summary>
        /// Indicates of the infrastructure of the actual library will be used
        /// to call the initialization of logging and configuration routines.
        /// This parameter is set in the constructor.
        /// </summary>
        private bool mUseCofInfrastructureToInitialize;

        /// <summary>Initializes a new instance of the <see cref="MetaInfoService"/> class. 
        /// </summary>
        /// <remarks>
        /// useCofInfrastructureToInitialize is assumed to be false
        /// </remarks>
        public MetaInfoService() : this(false)
        {
        }

        /// <summary>
        /// The dll names of assemblies which can use the CoF. It is filled by 
        /// the <see cref="LoadComponents"/>
        /// method.
        /// </summary>
        private List<string> mDllNamesWhiteList = new List<string>();

        /// <summary>
        /// Relative paths besides of the path where the metainfoservice call is executed to look for
        /// assemblies. Retrieved from the components loader.
        /// </summary>
        private List<string> mRelativeAssemblyPathsToLookFor = new List<string>();

        /// <summary>
        /// Cache the gathered settings to prevent to search for them.
        /// </summary>
        private Dictionary<SettingPublicity, List<ISettingGenericValueIndependentData>> mCachedSettings = new Dictionary<SettingPublicity, List<ISettingGenericValueIndependentData>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MetaInfoService"/> class.
        /// </summary>
        /// <param name="useCofInfrastructureToInitialize">Indicates of the infrastructure of the actual library will be used
        /// to call the initialization of logging and configuration routines.</param>
        public MetaInfoService(bool useCofInfrastructureToInitialize)
        {
            // The whitelist is loaded before any other step and whatever the flag says.
            // GetAllFiles and GetAssemblies read it on every scan.
            LoadComponents();
            mUseCofInfrastructureToInitialize = useCofInfrastructureToInitialize;

            // Without the infrastructure, no logging or configuration setup runs here.
            // EnsureConfigurationFactory then sets the factory again before each read.
            if (!useCofInfrastructureToInitialize)
            {
                return;
            }

            LoggingInitialization loggingInitializer = new LoggingInitialization();
            loggingInitializer.SetupLogging("MetaService");

            ConfigurationInitialisation configurationInitialisation = new ConfigurationInitialisation();
            configurationInitialisation.SetupConfiguration();
        }

        private void LoadComponents()

        {
            ComponenstToSearchForConfiguratonPropertiesLoader reader = ComponenstToSearchForConfiguratonPropertiesLoader.GetInstance();
            mDllNamesWhiteList = reader.LoadComponentsWhiteList();
        }

        /// <summary>
        /// Property to set the flags if cof should be initialized with meta info
        /// service's methods.
        /// </summary>
        public bool UseCofInfrastructureToInitialize
        {
            get { return mUseCofInfrastructureToInitialize; }
            // Changing this after construction never runs the logging and configuration setup. It
            // only decides whether EnsureConfigurationFactory replaces the global factory.
            set { mUseCofInfrastructureToInitialize = value; }
        }

        #region Read settings methods
        /// <summary>
        /// Reads all the settings defined in the system and
        /// returns objects representing settings with their values in strings
        /// </summary>
        /// <remarks>
        /// The method has no parameters to preserve the first version interface
        /// </remarks>
        /// <returns>List of objects representing settings</returns>
        private List<ISettingGenericValueIndependentData> ReadAllSettings()
        {
            // Uses PrivateIncluded with isLazy false, so this overload always rescans rather than
            // reading the cache.
            return ReadAllSettings(SettingPublicity.All, false);
        }


        /// <summary>
        /// Reads all the settings defined in the system and
        /// returns objects representing settings with their values in strings
        /// </summary>
        /// <returns>List of objects representing settings</returns>
        public List<ISettingGenericValueIndependentData> ReadAllSettings(SettingPublicity settingPublicity, bool isLazy, SettingUiVisibility uiVisibility = SettingUiVisibility.All)
        {
            // A non-lazy call drops the cached entry for this publicity so the scan below runs
            // again. A lazy call reuses it. Each publicity value has its own cache entry and its
            // own scan.
            if ((!isLazy) &&  mCachedSettings.ContainsKey(settingPublicity))
            {
                mCachedSettings.Remove(settingPublicity);
            }

            List<ISettingGenericValueIndependentData> settings = null;
            if (!mCachedSettings.ContainsKey(settingPublicity))
            {
                EnsureConfigurationFactory();
                List<Type> allTypes = GetAllSortedTypes();

                settings = LoadSettings(allTypes, settingPublicity);
                // The cache holds the unfiltered list, so one entry serves every uiVisibility.
                // With All the cached instance itself is returned, so changes a caller makes to
                // it stay in the cache.
                mCachedSettings[settingPublicity] = settings;
            }
            else
            {
                settings = mCachedSettings[settingPublicity];
            }

            if (uiVisibility != SettingUiVisibility.All)
            {
                // VisiblesOnly keeps the visible settings and InvisiblesOnly keeps the
                // invisible ones. For any value other than these and All, the predicate is false
                // for every setting.
                settings = settings.Select(setting => new
                {
                    setting,
                    settingVisibleInUi = setting.ReadInformation.IsSettingVisibleInConfigurationUi
                })
                .Where(a =>
                {
                    if (uiVisibility != SettingUiVisibility.All)
                    {
                        if (a.settingVisibleInUi || uiVisibility != SettingUiVisibility.InvisiblesOnly)
                        {
                            return a.settingVisibleInUi && uiVisibility == SettingUiVisibility.VisiblesOnly;
                        }
                    }
                    return true;
                })
                .Select(a => a.setting).ToList();
            }

            return settings;
        }

        private bool HasNoInvisibilityFlag(ISettingGenericValueIndependentData setting, SettingUiVisibility uiVisibility)
        {
            return true;
        }


        /// <summary>
        /// Ensures that the factory to read the configuration is set.
        /// Must be set due to changes in the cof infrastructure.
        /// </summary>
        private void EnsureConfigurationFactory()
        {
            // If cof infrastructure is used to take care for initializing
            // the interface properties (to be ready to read settings) is
            // not present and must  be set here.
            if (!mUseCofInfrastructureToInitialize)
            {
                // A factory already set up by the start of the program stays; otherwise the
                // config-files factory is assigned to the process-wide static.
                ConfigurationGlobals.Factory = ConfigurationGlobals.Factory ?? ConfigurationFactoryConfigFiles.Instance;
            }
        }
        #endregion

        #region Small helper methods
        /// <summary>
        /// <see cref="IMetaInfoService.GetMetaInfoForAllSettings"/>
        /// </summary>
        public List<SettingMetaInfoExtended> GetMetaInfoForAllSettings(bool iSetRequestDefault)
        {
            List<SettingMetaInfoExtended> returnList = new List<SettingMetaInfoExtended>();
            EnsureConfigurationFactory();

            //We need to access it as the MetaDataInformation but cannot define it here on top in
            //class signature. So here we switch the concerete type of the factory to be able to
            //set the DefaultPropertyRequest method of the configuration API
            IConfigurationDefaultRequestable configurationDefaultRequestable = ConfigurationGlobals.Factory as IConfigurationDefaultRequestable;
            // Default-request mode is turned on only on request. The finally block below always
            // turns it off when the factory supports it, so after the call it is false either way.
            if ( configurationDefaultRequestable != null && iSetRequestDefault)
            {
                configurationDefaultRequestable.SetRequestDefault(true);
            }

            // try/finally makes sure a failing scan still resets the default-request mode.
            try
            {
                List<Type> allTypes = GetAllSortedTypes();

                List<SettingMetaInfoExtended> returnedFromSettingMetaInfos = GetSettingMetaInfos(allTypes);
                if (returnedFromSettingMetaInfos != null)
                {
                    returnList.AddRange(returnedFromSettingMetaInfos);
                }
            }
            finally
            {
                if (configurationDefaultRequestable != null)
                {
                    configurationDefaultRequestable.SetRequestDefault(false);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Gets all configuration types from all assemblies, sorted by their type name.
        /// </summary>
        private List<Type> GetAllSortedTypes()
        {
            List<FileInfo> allFiles = this.GetAllFiles();
            List<Assembly> allAssemblies = this.GetAssemblies(allFiles);
            List<Type> allTypes = this.GetAllTypesHavingConfigurationAttribute(allAssemblies);
            // Parallel scanning yields types in no fixed order, and this sort gives results a
            // repeatable order by simple name. List.Sort is unstable, so types with the same Name
            // in different namespaces can still swap places.
            SortTypesByName(allTypes);
            return allTypes;
        }

        /// <summary>
        /// Sorts the types by their Name.
        /// </summary>
        private void SortTypesByName(List<Type> allTypes)
        {
            // Case-insensitive and culture-invariant. "alpha" sorts before "Beta", while an
            // ordinal compare would put "Beta" first, because 'B' is 0x42 and 'a' is 0x61.
            Comparison<Type> comparison = (x, y) => StringComparer.InvariantCultureIgnoreCase.Compare(x.Name, y.Name);
            allTypes.Sort(comparison);
        }

        /// <summary>
        /// Gets all the whitelisted files existing under the directory of the executing assembly.
        /// </summary>
        private List<FileInfo> GetAllFiles()
        {
            // Switched to executing assembly, as the system folder takes overhead and
            // permission issues
            FileInfo executing = new FileInfo(new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            // The root is the folder of this assembly's CodeBase. LocalPath turns the file URI
            // into a path.
            DirectoryInfo rootPath = new DirectoryInfo(executing.DirectoryName);
            OnProcessLoggingEntry("MetaInforService: Root directory for GetAllFiles to get dlls for Settings: " + rootPath.FullName + " ");
            List<FileInfo> allFiles = new List<FileInfo>();
            foreach (var whiteListEntry in mDllNamesWhiteList)
            {
                // Each whitelist entry is a search pattern over all subdirectories, and only the
                // first match is taken. A missing dll is logged and skipped and never fails the
                // scan.
                var file = rootPath.GetFiles(whiteListEntry, SearchOption.AllDirectories).FirstOrDefault();
                if (file == null)
                {
                    OnProcessLoggingEntry("dll " + whiteListEntry + " not found ");
                    continue;
                }

                allFiles.Add(file);
            }

            return allFiles;
        }

        /// <summary>
        /// Maps all the loaded assemblies to the given files.
        /// Any file which is not yet loaded to the application domain gets loaded.
        /// </summary>
        private List<Assembly> GetAssemblies(List<FileInfo> allFiles)
        {
            List<Assembly> allAssemblies = new List<Assembly>();

            if ( mDllNamesWhiteList == null)
            {
                return allAssemblies;
            }
            AppDomain currentDomain = AppDomain.CurrentDomain;
            Assembly[] assemblies = currentDomain.GetAssemblies();

            // Dynamic assemblies are excluded because reading Location on them throws
            // NotSupportedException. The comparison is literal, so only exact whitelist names
            // match here. ToDictionary throws if two pairs give the same file name, for example
            // one name listed twice in the whitelist.
            Dictionary<string, Assembly> loadedAssembliesFilePath = assemblies.Where(element => element.IsDynamic == false)
                .SelectMany(
                    element => mDllNamesWhiteList,
                    (element, whiteListElement) => new { element, whiteListElement }
                )
                .Select(a => new { a, dllName = Path.GetFileName(a.element.Location) })
                .Where(a => string.Equals(a.dllName, a.a.whiteListElement, StringComparison.CurrentCultureIgnoreCase))
                .Select(a => a.a.element)
                .ToDictionary(e => Path.GetFileName(e.Location), e => e);

            // Assemblies that are already loaded come first, and only files not found among them
            // get loaded below.
            allAssemblies.AddRange(loadedAssembliesFilePath.Values);

            foreach (FileInfo file in allFiles)
            {
                try
                {
                    // Keyed by file name only, so a file with the same name as a loaded assembly
                    // in another folder is never loaded.
                    if (loadedAssembliesFilePath.ContainsKey(file.Name))
                    {
                        continue;
                    }

                    OnProcessLoggingEntry("Loading assembly '" + file.Name + "'", MessageCategory.LoadedComponent);
                    // A failure is logged for this one file and the loop moves on to the next.
                    var assembly = Assembly.LoadFrom(file.FullName);
                    string VersionNumber = FileVersionInfo.GetVersionInfo(file.FullName).FileVersion;
                    OnProcessLoggingEntry("Loaded assembly file version: '" + VersionNumber + "'", MessageCategory.LoadedComponent);
                    allAssemblies.Add(assembly);
                }
                catch (Exception exc)
                {
                    OnProcessLoggingEntry(String.Format("Exception occured when trying to load assembly {0}: {1}", file.FullName, exc));
                }

            }

            return allAssemblies;
        }

        /// <summary>
        /// Tries each configured relative folder under the directory of this service's assembly.
        /// Returning null leaves the failure to the runtime.
        /// </summary>
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            try
            {
                AssemblyName missingAssemblyName = new AssemblyName(args.Name);

                string upperCallingAssemblyFileName = Assembly.GetCallingAssembly().Location;

                String pathToCallingAssembly = Path.GetDirectoryName(typeof(MetaInfoService).Assembly.Location);

                foreach (string relativeAssemblyPathToLookFor in mRelativeAssemblyPathsToLookFor)
                {
                    // With directory D, entry "libs" and missing name "Foo", this gives
                    // D\libs\Foo.dll. A rooted entry replaces D, because Path.Combine drops
                    // earlier parts when a later part is rooted.
                    string assemblyFileName = Path.Combine(pathToCallingAssembly, relativeAssemblyPathToLookFor ?? string.Empty, missingAssemblyName.Name) + ".dll";
                    if (File.Exists(assemblyFileName))
                    {
                        return Assembly.LoadFrom(assemblyFileName);
                    }
                }

            }
            catch (Exception exc)
            {
                // Exceptions stay inside the handler and are only logged, so a failed lookup just
                // returns null.
                OnProcessLoggingEntry(String.Format("Exception occured when trying to load assembly in AssemblyResolve {0}: {1}", args?.Name, exc));
            }
            return null;
        }

        /// <summary>
        /// Gets all the types having the configuration attribute set.
        /// </summary>
        private List<Type> GetAllTypesHavingConfigurationAttribute(List<Assembly> iAssemblies)
        {
            ConcurrentBag<Type> allTypes = new ConcurrentBag<Type>();

            Type configurationAttributeType = typeof(ConfigurationAttribute);

            var relativeAssemblyDirectories = ComponenstToSearchForConfiguratonPropertiesLoader.GetInstance();

            // Read before the handler is attached, so the handler works on the list as it stands
            // for this scan.
            mRelativeAssemblyPathsToLookFor = relativeAssemblyDirectories.RelativeAssemblyPathsToLookFor();

            try
            {
                // Attach callback to resolve assemblies, if they cannot be found in the current directory
                // Using of my.application.exe.config doesn't work, due to entries referring to the correct folders
                // would also be needed in the consuming apps
                AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;

                // The handler is attached to the whole AppDomain, so other loads during the scan
                // also pass through it. ConcurrentBag is used because the workers add to it in
                // parallel.
                Parallel.ForEach(iAssemblies, (assembly) =>
                {
                    try
                    {
                        // GetTypes throws ReflectionTypeLoadException if any type fails to load.
                        // The whole assembly is then skipped and the catch below logs it.
                        Type[] assemblyTypes = assembly.GetTypes();

                        foreach (Type assemblyType in assemblyTypes)
                        {
                            // Only concrete classes count. inherit is false, so an attribute on a
                            // base class alone does not qualify.
                            if (assemblyType.IsClass && !assemblyType.IsAbstract)
                            {
                                // Check if the custom attribute is set for this type
                                if (assemblyType.GetCustomAttributes(configurationAttributeType, false).Length > 0)
                                {
                                    allTypes.Add(assemblyType);
                                }
                            }
                        }

                    }
                    catch (Exception e)
                    {

                        this.OnProcessLoggingEntry("Exception occured: " + e.ToString() + Environment.NewLine + e.Message + Environment.NewLine + e.StackTrace + Environment.NewLine);
                        if (e as System.Reflection.ReflectionTypeLoadException != null)
                        {
                            string message = "Assembly name: " + assembly.FullName + Environment.NewLine;

                            Exception[] lLoaderExceptions = (e as System.Reflection.ReflectionTypeLoadException).LoaderExceptions;
                            if (lLoaderExceptions != null)
                            {
                                // Only the first 10 loader stack traces are logged. With 25 loader
                                // exceptions you get 10 traces and then a line naming 25.
                                message += string.Join(Environment.NewLine, lLoaderExceptions.Take(10).Select(loaderException => loaderException.StackTrace));

                                if (lLoaderExceptions.Length > 10)
                                {
                                    message += string.Format("There are {0} elements, too much to be displayed here..{1}", lLoaderExceptions.Length, Environment.NewLine);
                                }
                            }

                            this.OnProcessLoggingEntry(message);
                        }
                        // Continue with next assembly
                    }
                });
            }
            finally
            {
                // Detached in finally, so the handler goes away even when Parallel.ForEach throws
                // an AggregateException.
                AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
            }
            // Bag order is unspecified, and GetAllSortedTypes sorts afterwards.
            return allTypes.ToList();
        }

        /// <summary>
        /// Loads the settings for all given types.
        /// If the types are read within the cof then they are instantiated as well.
        /// Then an general object is created to hold all of them.
        /// </summary>
        private List<ISettingGenericValueIndependentData> LoadSettings(List<Type> allTypes, SettingPublicity settingPublicity)
        {
            List<ISettingGenericValueIndependentData> settings = new List<ISettingGenericValueIndependentData>();

            foreach (Type type in allTypes)
            {
                List<ISettingGenericValueIndependentData> settingObjectsFromType = this.GetSettingObjectsFromType(type, settingPublicity);
                settings.AddRange(settingObjectsFromType);
            }
            return settings;
        }

        private List<SettingMetaInfoExtended> GetSettingMetaInfos(List<Type> allTypes)
        {
            List<SettingMetaInfoExtended> allICoTraceSerializerXML = new List<SettingMetaInfoExtended>();

            foreach (Type type in allTypes)
            {
                // Always PrivateIncluded. Unpublished settings are filtered later by DoPrivate in
                // PopulateSettingMetaInfo.
                List<ISettingGenericValueIndependentData> settingObjects = this.GetSettingObjectsFromType(type, SettingPublicity.All);
                PopulateSettingMetaInfo(type, settingObjects, allICoTraceSerializerXML);
            }
            return allICoTraceSerializerXML;
        }

        /// <summary>
        /// Gets the setting objects from a specified type.
        /// The setting objects are a structure defined in the cof which holds
        /// the implementation specific setting.
        /// </summary>
        /// <param name="type">The configuration type to introspect into.</param>
        /// <param name="settingPublicity">Which settings are included depending on their publicity.</param>
        private List<ISettingGenericValueIndependentData> GetSettingObjectsFromType(Type type, SettingPublicity settingPublicity)
        {
            // Uses a public static "Instance" property when one exists, matched
            // case-insensitively, has no index parameters, returns exactly this type and is
            // non-null. Otherwise a public parameterless constructor is needed. This runs outside
            // the per-property try, so a failure here ends the whole scan.
            object parentType = (type.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.IgnoreCase, null, type, new Type[0], null)?.GetValue(null)) ?? Activator.CreateInstance(type);
            PropertyInfo[] settingProperties = type.GetProperties();
            SortedDictionary<string, ISettingGenericValueIndependentData> toSort = new SortedDictionary<string, ISettingGenericValueIndependentData>(StringComparer.InvariantCultureIgnoreCase);

            // Note: It is important to cast the property correctly. It must be always ISetting<T> typed otherwise
            // wrong implicit conversions take place and an exception is thrown of false cast.
            Type genericClassType = typeof(ITypedSetting<>);
            foreach (PropertyInfo prop in settingProperties)
            {
                // Only the simple generic name is compared, e.g. "ITypedSetting`1" for
                // ITypedSetting<int>. Properties declared as a concrete setting class are skipped.
                if (prop.PropertyType.Name != genericClassType.Name)
                {
                    continue;
                }

                try
                {
                    // A null value or a failed cast throws. The catch below logs it and skips only
                    // this property.
                    ISettingGenericValueIndependentData newSetting = (ISettingGenericValueIndependentData)prop.GetValue(parentType, null);
                    // The runtime setting type needs a public settable ContainingType property,
                    // otherwise this throws and the property is skipped.
                    newSetting.GetType().GetProperty("ContainingType").SetValue(newSetting, type);
                    IConfigReadInformation info;
                    switch (settingPublicity)
                    {
                        // Keeps a setting unless it is both unpublished and registered manually.
                        case SettingPublicity.RegisteredOrPublishedOnly:
                            info = newSetting.ReadInformation;
                            if (!info.Publish && (info.RegistrationMode == Registration.Manual))
                            {
                                continue;
                            }

                            goto case SettingPublicity.All;
                        // Only a setting whose registration mode is not Manual reaches the add
                        // step.
                        case SettingPublicity.RegisteredOnly:
                            info = newSetting.ReadInformation;
                            if (info.RegistrationMode != Registration.Manual)
                            {
                                goto case SettingPublicity.All;
                            }

                            continue;
                        case SettingPublicity.All:
                            string lcName = newSetting.Name;
                            // Names compare case-insensitively, so "Timeout" after "timeout" makes
                            // Add throw. The exception is logged and only the first of the two is
                            // kept.
                            toSort.Add(lcName, newSetting);
                            continue;
                        default:
                            // This throw is inside the try, so an unknown publicity is logged once
                            // per property and never leaves the method.
                            throw new ArgumentException(settingPublicity.ToString());
                    }
                }
                catch (Exception ex)
                {
                    StringBuilder message = new StringBuilder();
                    message.Append("Exception occured accessing type " + type.FullName + ": from location " + type.Assembly.Location);
                    message.Append(Environment.NewLine);
                    message.Append(ex);
                    message.Append(Environment.NewLine);
                    message.Append(ex.StackTrace);

                    this.OnProcessLoggingEntry(message.ToString());
                }
            }

            // Values come back in case-insensitive name order.
            return toSort.Values.ToList();
        }

        private void PopulateSettingMetaInfo(Type type, List<ISettingGenericValueIndependentData> settingObjects, List<SettingMetaInfoExtended> allICoTraceSerializerXML)
        {
            // Settings which don't publish themselves are only taken if private settings are requested
            string keyString;

            foreach (var settingObject in settingObjects)
            {
                Type objectType = settingObject.GetType();

                // The runtime setting type must expose Publish. A missing property throws here
                // with no catch in this method.
                bool Publish = (bool)objectType.GetProperty("Publish").GetValue(settingObject, null);

                if (!(Publish || DoPrivate))
                {
                    continue;
                }

                keyString = objectType.GetProperty("Name").GetValue(settingObject, null) as string;
                var settingTyp = objectType.GetProperty("ConfigurationLevel").GetValue(settingObject, null);
                ConfigurationLevel configLevel = (ConfigurationLevel)settingTyp;
                object defaultValueAsObject = objectType.GetProperty("Value").GetValue(settingObject, null);
                string defaultValue = null;

                if (defaultValueAsObject != null)
                {
                    defaultValue = defaultValueAsObject.ToString();
                }

                // Looked up by setting name, case-insensitively. On a mismatch the comment simply
                // stays null.
                PropertyInfo propertyInfo = type.GetProperty(keyString, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

                string configurationFileComment = null;
                bool isCommentAdditionToDefaultValue = false;

                // On purpose the generic of the configuration class is not checked for its concrete type, since only
                // the configuration class itself can have the ConfigurationOption-Attribute
                if (propertyInfo != null)
                {

                    object[] configurationCommentAttributes = propertyInfo.GetCustomAttributes(typeof(ConfigurationCommentAttribute), false);

                    if (configurationCommentAttributes.Any())
                    {
                        // Only the first ConfigurationCommentAttribute is used.
                        ConfigurationCommentAttribute configurationCommentAttribute = (ConfigurationCommentAttribute)(configurationCommentAttributes[0]);
                        configurationFileComment = configurationCommentAttribute.ConfigurationFileComment;
                        isCommentAdditionToDefaultValue = configurationCommentAttribute.IsCommentAdditionToDefaultValue;
                    }
                }
                else
                {
                    this.OnProcessLoggingEntry(
                        "Setting with the name '" + keyString + "'" +
                        " seems to differ between string for settings file and property name. Please make sure they are identical!");

                }

                // ConfigFilePrefix must not be null, since ToString is called on it directly.
                string Prefix = objectType.GetProperty("ConfigFilePrefix").GetValue(settingObject, null).ToString();
                bool IsComplex = (bool)objectType.GetProperty("IsComplex").GetValue(settingObject, null);

                // The setting type is taken from the generic argument of the setting definition

                Type[] genericTypes = objectType.GetGenericArguments();
                // Takes the first generic argument of the runtime setting class, so a type
                // argument of int gives Int32. A non-generic setting class gets string.
                Type settingType = genericTypes.Any() ? genericTypes[0] : typeof(string);
                var meta = new SettingMetaInfoExtended
                {
                    Name = keyString,
                    ConfigLevel = configLevel,
                    Publish = Publish,
                    DefaultValue = defaultValue,
                    SettingType = settingType,
                    Prefix = Prefix,
                    IsComplex = IsComplex,
                    ConfigurationFileComment = configurationFileComment,
                    IsCommentAdditionToDefault = isCommentAdditionToDefaultValue,
                    ConfigurationClassName = type.Name,

                };

                // Contains uses Equals, which compares Name and Prefix here because SettingType is
                // never null. A later setting with the same name and prefix, in another class for
                // example, is dropped, and the first one in type order wins.
                if (!allICoTraceSerializerXML.Contains(meta))
                {
                    allICoTraceSerializerXML.Add(meta);
                }
            }
        }
        #endregion

        #region MetaInfoServiceLoggingEntryHandling
        /// <summary>
        /// Gets or sets a value indicating whether [do private].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [do private]; otherwise, <c>false</c>.
        /// </value>
        public bool DoPrivate { get; set; }

        public class LoggingMessageEventArgs : EventArgs
        {
            public LoggingMessageEventArgs(string message, MessageCategory messageCategory)
            {
                LogMessage = message;
                Category = messageCategory;
            }

            public string LogMessage { get; private set; }

            public MessageCategory Category { get; private set; }
        }

       
        /// <summary>
        /// Logging message category to distinguish the logging purpose
        /// </summary>
        [Flags]
        public enum MessageCategory
        {
            /// <summary>
            /// With Flags, None is 0 and LoadedComponent is 1.
            /// </summary>
            None,
            LoadedComponent
        };

        public event EventHandler<LoggingMessageEventArgs> ProcessLoggingEntry;

        /// <summary>
        /// Called when [process logging entry].
        /// </summary>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.Synchronized)]
        protected virtual void OnProcessLoggingEntry(string message)
        {
            // Synchronized locks on this instance, so handlers run one at a time even when called
            // from the parallel workers. A slow handler slows the scan, and handlers can run on
            // worker threads. Without subscribers the message is dropped.
            ProcessLoggingEntry?.Invoke(this, new LoggingMessageEventArgs(message, MessageCategory.None));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.Synchronized)]
        protected virtual void OnProcessLoggingEntry(string message, MessageCategory category)
        {
            ProcessLoggingEntry?.Invoke(this, new LoggingMessageEventArgs(message, category));
        }
        #endregion
    }
}
