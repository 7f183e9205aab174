/*
 * Reads a bundle's properties files from resources next to its class and turns them into version
 * and build reports, and registers or unregisters the bundle's mappings, admins and classes with a
 * registration activator. getProperties merges three resource files into a new Properties object
 * on every call, and each version or build report reads from that result. start and stop share the
 * isInitialized flag, so each does its work only once per change of state. setBaseActivator must
 * be called before either of them. Subclasses supply getKey and may override
 * readGeneratedProperties to supply mappings in place of mapping.properties.
 */
namespace dramevel.ip.bi.@base.bundle.impl {
    using java.io;
    using java.lang;
    using java.net;
    using java.util;
    using dramevel.ip.bi.@base.bundle;
    using dramevel.ip.bi.@base.factory;
    using dramevel.ip.bi.util;
    using dramevel.ip.bi.util.memory;
    /// <summary>
    /// Abstract base activator. Concrete bundles add only a key and, optionally, a source of
    /// generated mapping properties.
    /// </summary>
    public abstract class ActivatorBase : java.lang.Object, IActivatorBase {
        /// <summary>
        /// Target of all registration calls in start and stop. Both dereference it without a null
        /// check, so it must be set through setBaseActivator before either runs.
        /// </summary>
        private IRegistrationActivator baseActivator;
        /// <summary>
        /// True between a completed start and the next stop. It makes repeated start or stop calls
        /// return without registering twice.
        /// </summary>
        private bool isInitialized;
        /// <summary>
        /// Set only by registerOwnRegistrator. While it is null, start and stop skip the admin
        /// registration step.
        /// </summary>
        private RegistratorBase registrator;
        /// <summary>
        /// Resource names without a leading slash, so Class.getResourceAsStream looks them up in
        /// the package of the concrete subclass.
        /// </summary>
        private const string BUNDLE_BUILD_PROPERITES = "package-version.properties";
        private const string BUNDLE_PROPERTIES = "bundle.properties";
        private const string BUNDLE_VERSION = "bundle.version";
        private const string MAPPING_PROPERTIES = "mapping.properties";
        private const string SEPARATOR_LINEBREAK = "\r\n";
        private const string SEPARATOR_POINT = ".";
        private const string SEPARATOR_VERT = " | ";
        /// <summary>
        /// Row fragments: TR_TD + name + TDC_TD + value + TDC_TRC gives
        /// "&lt;tr&gt;&lt;td&gt;name&lt;/td&gt;&lt;td&gt;value&lt;/td&gt;&lt;/tr&gt;".
        /// </summary>
        private const string TDC_TD = "</td><td>";
        private const string TDC_TRC = "</td></tr>";
        private const string TR_TD = "<tr><td>";
        public abstract string getKey();
        /// <summary>
        /// Wraps getVersion with release details. For example, snapshot "s1", codeline "main" and
        /// date "d" give "FULL VERSION: 7.5.3[ s1 | main | d ]".
        /// </summary>
        public virtual string getVersionFull() {
            Properties properties = this.getProperties();
            string snapshot = properties.getProperty("RELEASE_SNAPSHOT");
            string date = properties.getProperty("RELEASE_DATE");
            string codeline = properties.getProperty("RELEASE_CODELINE");
            return new StringBuilder("FULL ").append(this.getVersion()).append("[ ").append(snapshot).append(ActivatorBase.SEPARATOR_VERT).append(codeline).append(ActivatorBase.SEPARATOR_VERT).append(date).append(" ]").ToString();
        }
        public virtual string getBuildInformation() {
            Properties properties = this.getProperties();
            this.getVersionFull();
            // Text report that starts with a header line. Each entry is a label and a BUILD_ value
            // followed by CRLF, and a missing key appends as "null".
            string info = "\r\n## BUILD INFORMATION ##\r\n";
            info = new StringBuilder(@String.valueOf((object)info)).append("Changelist: ").append(properties.getProperty("BUILD_SOURCE_CHANGELIST")).append(ActivatorBase.SEPARATOR_LINEBREAK).ToString();
            info = new StringBuilder(@String.valueOf((object)info)).append("Implementation Version: ").append(properties.getProperty("BUILD_IMPLEMENENTATION_VERSION")).append(ActivatorBase.SEPARATOR_LINEBREAK).ToString();
            info = new StringBuilder(@String.valueOf((object)info)).append("Specification Version: ").append(properties.getProperty("BUILD_SPECIFICATION_VERSION")).append(ActivatorBase.SEPARATOR_LINEBREAK).ToString();
            info = new StringBuilder(@String.valueOf((object)info)).append("Specification Version: ").append(properties.getProperty("BUILD_SPECIFICATION_VERSION")).append(ActivatorBase.SEPARATOR_LINEBREAK).ToString();
            info = new StringBuilder(@String.valueOf((object)info)).append("Build Host: ").append(properties.getProperty("BUILD_HOST")).append(ActivatorBase.SEPARATOR_LINEBREAK).ToString();
            info = new StringBuilder(@String.valueOf((object)info)).append("Build Is Central: ").append(properties.getProperty("BUILD_IS_CENTRAL")).append(ActivatorBase.SEPARATOR_LINEBREAK).ToString();
            info = new StringBuilder(@String.valueOf((object)info)).append("Build Timestamp: ").append(properties.getProperty("BUILD_TIMESTAMP")).append(ActivatorBase.SEPARATOR_LINEBREAK).ToString();
            info = new StringBuilder(@String.valueOf((object)info)).append("Build Is Final: ").append(properties.getProperty("BUILD_IS_FINAL")).append(ActivatorBase.SEPARATOR_LINEBREAK).ToString();
            info = new StringBuilder(@String.valueOf((object)info)).append("Source Codeline: ").append(properties.getProperty("BUILD_SOURCE_CODELINE")).append(ActivatorBase.SEPARATOR_LINEBREAK).ToString();
            return info;
        }
        /// <summary>
        /// Joins the three version parts with points. For example, BI_VERSION 7, RELEASE_VERSION 5
        /// and PATCH_VERSION 3 give "VERSION: 7.5.3".
        /// </summary>
        public virtual string getVersion() {
            Properties properties = this.getProperties();
            string biVersion = properties.getProperty("BI_VERSION");
            string releaseVersion = properties.getProperty("RELEASE_VERSION");
            string patchVersion = properties.getProperty("PATCH_VERSION");
            return new StringBuilder("VERSION: ").append(biVersion).append(ActivatorBase.SEPARATOR_POINT).append(releaseVersion).append(ActivatorBase.SEPARATOR_POINT).append(patchVersion).ToString();
        }
        /// <summary>
        /// Re-reads the resources on every call, so callers each get a separate object.
        /// bundle.properties is required, bundle.version is optional and overrides it, and
        /// package-version.properties adds the BUILD_ keys.
        /// </summary>
        public virtual Properties getProperties() {
            Properties properties = new Properties();
            Class type = this.getClass();
            InputStream stream = type.getResourceAsStream(ActivatorBase.BUNDLE_PROPERTIES);
            try {
                properties.load(stream);
            }
            catch (IOException ex) {
                // A read failure on the required file surfaces as an unchecked exception to every
                // report method and to printVersion.
                throw new RuntimeException(ex);
            }
            finally {
                if (stream != null) {
                    try {
                        stream.close();
                    }
                    catch (IOException) {
                    }
                }
            }
            // Keys from bundle.version are copied over the loaded properties, so the same key
            // there replaces the value from bundle.properties. A missing bundle.version leaves the
            // properties unchanged.
            try {
                Properties version = new Properties();
                stream = type.getResourceAsStream(ActivatorBase.BUNDLE_VERSION);
                if (stream != null) {
                    version.load(stream);
                }
                Iterator entries = version.entrySet().iterator();
                while (entries.hasNext()) {
                    MapEntry entry = (MapEntry)entries.next();
                    properties.setProperty((string)entry.getKey(), (string)entry.getValue());
                }
            }
            catch (IOException) {
            }
            catch (java.util.MissingResourceException) {
            }
            finally {
                if (stream != null) {
                    try {
                        stream.close();
                    }
                    catch (IOException) {
                    }
                }
            }
            // Copies build metadata under BUILD_ names, which getBuildInformation and
            // getBuildInformationAsHtml read.
            try {
                Properties build = new Properties();
                stream = type.getResourceAsStream(ActivatorBase.BUNDLE_BUILD_PROPERITES);
                build.load(stream);
                properties.setProperty("BUILD_SOURCE_CHANGELIST", build.getProperty("source.changelist"));
                properties.setProperty("BUILD_IMPLEMENENTATION_VERSION", build.getProperty("implementation.version"));
                properties.setProperty("BUILD_SPECIFICATION_VERSION", build.getProperty("specification.version"));
                properties.setProperty("BUILD_HOST", build.getProperty("build.host"));
                properties.setProperty("BUILD_IS_CENTRAL", build.getProperty("build.is-central"));
                properties.setProperty("BUILD_TIMESTAMP", build.getProperty("build.timestamp"));
                properties.setProperty("BUILD_IS_FINAL", build.getProperty("build.is-final"));
                properties.setProperty("BUILD_SOURCE_CODELINE", build.getProperty("source.codeline"));
            }
            catch (System.Exception) {
            }
            finally {
                if (stream != null) {
                    try {
                        stream.close();
                    }
                    catch (IOException) {
                    }
                }
            }
            return properties;
        }
        /// <summary>
        /// Hook for subclasses. A non-null result takes precedence over mapping.properties in
        /// getMappingProperties.
        /// </summary>
        protected internal virtual Properties readGeneratedProperties() {
            return null;
        }
        /// <summary>
        /// Returns null when mapping.properties is absent or the lookup throws. A failure while
        /// reading an existing file becomes a RuntimeException, and the stream is closed in either
        /// case.
        /// </summary>
        protected internal virtual Properties loadMappingProperties() {
            Class type = this.getClass();
            InputStream stream = null;
            try {
                stream = type.getResourceAsStream(ActivatorBase.MAPPING_PROPERTIES);
            }
            catch (System.Exception) {
            }
            if (stream != null) {
                try {
                    Properties mappings = new Properties();
                    mappings.load(stream);
                    return mappings;
                }
                catch (IOException ex) {
                    throw new RuntimeException(ex);
                }
                finally {
                    try {
                        stream.close();
                    }
                    catch (IOException) {
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Called by both start and stop, so an overridden readGeneratedProperties runs once per
        /// call.
        /// </summary>
        protected internal virtual Properties getMappingProperties() {
            Properties generated = this.readGeneratedProperties();
            if (generated != null) {
                return generated;
            }
            return this.loadMappingProperties();
        }
        public virtual IRegistrationActivator getBaseActivator() {
            return this.baseActivator;
        }
        /// <summary>
        /// Maps names under a leading "/res" folder resolved from the classpath root. For example,
        /// "a.png" becomes "/res/a.png" and "/img/a.png" becomes "/res/img/a.png".
        /// </summary>
        public virtual URL getResource(string resourceName) {
            if (resourceName.StartsWith("/", System.StringComparison.Ordinal)) {
                resourceName = new StringBuilder("/res").append(resourceName).ToString();
            } else {
                resourceName = new StringBuilder("/res/").append(resourceName).ToString();
            }
            return this.getClass().getResource(resourceName);
        }
        /// <summary>
        /// Chooses the output from the argument count. One argument "long" prints getVersionFull
        /// and "full" prints getBuildInformation, both case-insensitively, and any other single
        /// argument prints nothing. No arguments or more than one print getVersion.
        /// </summary>
        public static void printVersion(ActivatorBase activator, string[] args) {
            if (args.Length == 1) {
                if (string.Equals("long", args[0], System.StringComparison.OrdinalIgnoreCase)) {
                    BiConsole.@out.println(activator.getVersionFull());
                } else if (string.Equals("full", args[0], System.StringComparison.OrdinalIgnoreCase)) {
                    BiConsole.@out.println(activator.getBuildInformation());
                }
            } else {
                BiConsole.@out.println(activator.getVersion());
            }
        }
        /// <summary>
        /// Builds an HTML table with a header row and then rows for key, version, release and build
        /// values. The values are inserted as they are read, with missing keys appending as "null".
        /// </summary>
        public virtual string getBuildInformationAsHtml() {
            string html = "<table width=\"100%\" style=\"font-size:12pt;\">";
            html = new StringBuilder(@String.valueOf((object)html)).append("<tr bgcolor=\"#3F73A3\" style=\"font-size:12pt;color:#FFFFFF;padding-right:3px\"><td width=\"150\">Property Name</td><td>Property Value</td></tr>").ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Key").append(ActivatorBase.TDC_TD).append(this.getKey()).append(ActivatorBase.TDC_TRC).ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Version").append(ActivatorBase.TDC_TD).append(this.getVersion()).append(ActivatorBase.TDC_TRC).ToString();
            Properties properties = this.getProperties();
            html = new StringBuilder(@String.valueOf((object)html)).append("<tr><td width=\"150\">Release Properties</td><td></td></tr>").ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Release Weekstone").append(ActivatorBase.TDC_TD).append(properties.getProperty("RELEASE_SNAPSHOT")).append(ActivatorBase.TDC_TRC).ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Release Version").append(ActivatorBase.TDC_TD).append(properties.getProperty("BUNDLE_VERSION")).append(ActivatorBase.TDC_TRC).ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Release Codeline").append(ActivatorBase.TDC_TD).append(properties.getProperty("RELEASE_CODELINE")).append(ActivatorBase.TDC_TRC).ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Release Date").append(ActivatorBase.TDC_TD).append(properties.getProperty("RELEASE_DATE")).append(ActivatorBase.TDC_TRC).ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append("<tr><td width=\"150\">Build Properties</td><td></td></tr>").ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Changelist").append(ActivatorBase.TDC_TD).append(properties.getProperty("BUILD_SOURCE_CHANGELIST")).append(ActivatorBase.TDC_TRC).ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Implementation Version").append(ActivatorBase.TDC_TD).append(properties.getProperty("BUILD_IMPLEMENENTATION_VERSION")).append(ActivatorBase.TDC_TRC).ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Specification Version").append(ActivatorBase.TDC_TD).append(properties.getProperty("BUILD_SPECIFICATION_VERSION")).append(ActivatorBase.TDC_TRC).ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Specification Version").append(ActivatorBase.TDC_TD).append(properties.getProperty("BUILD_SPECIFICATION_VERSION")).append(ActivatorBase.TDC_TRC).ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Build Host").append(ActivatorBase.TDC_TD).append(properties.getProperty("BUILD_HOST")).append(ActivatorBase.TDC_TRC).ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Build Is Central").append(ActivatorBase.TDC_TD).append(properties.getProperty("BUILD_IS_CENTRAL")).append(ActivatorBase.TDC_TRC).ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Build Timestamp").append(ActivatorBase.TDC_TD).append(properties.getProperty("BUILD_TIMESTAMP")).append(ActivatorBase.TDC_TRC).ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Build Is Final").append(ActivatorBase.TDC_TD).append(properties.getProperty("BUILD_IS_FINAL")).append(ActivatorBase.TDC_TRC).ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append(ActivatorBase.TR_TD).append("Source Codeline").append(ActivatorBase.TDC_TD).append(properties.getProperty("BUILD_SOURCE_CODELINE")).append(ActivatorBase.TDC_TRC).ToString();
            html = new StringBuilder(@String.valueOf((object)html)).append("</table>").ToString();
            return html;
        }
        /// <summary>
        /// Returns null when no resource by that name is found next to the class.
        /// </summary>
        public virtual ResourceBundle getResourceBundle(string bundleName) {
            Class type = this.getClass();
            InputStream stream = type.getResourceAsStream(bundleName);
            if (stream == null) {
                return null;
            }
            try {
                throw new NoClassDefFoundError("java.util.PropertyResourceBundle");
            }
            catch (Exception) {
            }
            finally {
                stream.close();
            }
            return null;
        }
        public virtual void setBaseActivator(IRegistrationActivator service) {
            this.baseActivator = service;
        }
        /// <summary>
        /// Registers mappings, then admins, then classes. It marks the activator initialized only
        /// after all three succeed, so a failure leaves a later start free to retry.
        /// </summary>
        public virtual void start() {
            MemoryCheck.setOff();
            if (this.isInitialized) {
                return;
            }
            // This must run before the registrator check: a subclass's readGeneratedProperties may
            // set the registrator field through registerOwnRegistrator.
            Properties mappings = this.getMappingProperties();
            if (mappings != null) {
                this.baseActivator.registerMappings(mappings);
            }
            if (this.registrator != null) {
                this.registrator.registerRsAdmins(this.getBaseActivator());
            }
            // Uses the class loader of the concrete subclass, the same one stop passes to
            // unregisterClasses.
            this.baseActivator.registerClasses(this.getClass().getClassLoader());
            this.isInitialized = true;
        }
        /// <summary>
        /// Undoes start in the same order. It recomputes the mappings instead of reusing those from
        /// start.
        /// </summary>
        public virtual void stop() {
            MemoryCheck.setOff();
            if (!this.isInitialized) {
                return;
            }
            Properties mappings = this.getMappingProperties();
            if (mappings != null) {
                this.baseActivator.unregisterMappings(mappings);
            }
            if (this.registrator != null) {
                this.registrator.unregisterRsAdmins(this.getBaseActivator());
            }
            this.baseActivator.unregisterClasses(this.getClass().getClassLoader());
            this.isInitialized = false;
        }
        /// <summary>
        /// Hands this activator to BundleRegistrationFactory. This step is separate from start,
        /// which registers with baseActivator.
        /// </summary>
        public virtual void activate() {
            MemoryCheck.setOff();
            BundleRegistrationFactory.registerBundle(this);
        }
        public virtual void deactivate() {
            MemoryCheck.setOff();
            BundleRegistrationFactory.unregisterBundle(this);
        }
        /// <summary>
        /// Uses the same "/res" mapping as getResource.
        /// </summary>
        public virtual bool hasResource(string resourceName) {
            return this.getResource(resourceName) != null;
        }
        /// <summary>
        /// Replaces any earlier registrator and returns the one stored, so the caller can
        /// initialize it.
        /// </summary>
        protected internal virtual IRegistratorBase registerOwnRegistrator(RegistratorBase registrator) {
            this.registrator = registrator;
            return this.registrator;
        }
    }
}
