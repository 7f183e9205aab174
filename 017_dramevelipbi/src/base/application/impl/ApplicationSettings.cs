/*
 * Holds the settings of one application session and completes them in two passes. open needs a
 * session anchor, sends the init callback with the session id, then fills missing services in
 * dependency order: user context, logging, locales, localization, connection pool, master system
 * alias, cache, statistics and system messages. initialize then resolves the time zone and builds
 * a formatter factory from application properties, from which the separate formatters and
 * separator characters follow. Most values are only filled while still unset, and close shuts the
 * pool and sends the matching close callback.
 */
using System;

namespace dramevel.ip.bi.@base.application.impl {
    public class ApplicationSettings : ApplicationServiceDescription, dramevel.ip.bi.@base.application.IApplicationEnvironmentBase, dramevel.ip.bi.@base.application.IApplicationEnvironment, dramevel.ip.bi.@base.application.IApplicationSettings, dramevel.ip.bi.@base.service.session.ISessionSettings, dramevel.ip.bi.@base.service.session.ISessionLocale, dramevel.ip.bi.@base.application.IApplicationSettingsBase, dramevel.ip.bi.@base.service.session.ISessionSettingsBase, dramevel.ip.bi.@base.service.session.ISessionLocaleBase {
        /// <summary>
        /// Shared GMT zone assigned in the static constructor and used by initialize as the last
        /// time zone fallback; it is internal and not readonly, so any code in the assembly can
        /// reassign it for all instances.
        /// </summary>
        internal static java.util.TimeZone gmtTimeZone;
        /// <summary>
        /// Set in open from the connector landscape; it stays null when no landscape exists, and
        /// close only shuts it when present.
        /// </summary>
        private dramevel.ip.bi.@base.service.connection.IConnectionPoolBase m_connectionPool;

        public ApplicationSettings(dramevel.ip.bi.@base.application.IApplicationSettings settings) : base(settings) {
        }

        /// <summary>
        /// Must run before initialize, which reads the user context set here; throws
        /// IllegalStateException when no session anchor is set, before any callback or service is
        /// touched.
        /// </summary>
        internal virtual void open(dramevel.ip.bi.@base.application.IApplicationBase a) {
            if (getSessionAnchor() == null) {
                throw java.lang.Throwable.__unmap((Exception)new java.lang.IllegalStateException());
            }
            IApplicationInitCallbackService callbackService = ApplicationInitCallbackService.getInstance();
            if (callbackService != null) {
                callbackService.applicationInit(getSessionId());
            }
            // The user context is ensured before the locale step because that step calls
            // getUserContext().getLocale() without a null check.
            if (getUserContext() == null) {
                setUserContext(new SettingsApplicationUser(this));
            }
            // The default logging service is created first because the next line dereferences
            // getLoggingService() unconditionally; an existing service is kept but still receives
            // this debug level.
            if (getLoggingService() == null) {
                var loggingService = dramevel.ip.bi.@base.service.logging.impl.DefaultLoggingService.getInstanceWithDefault(java.util.Locale.ENGLISH, getDebugLevel());
                setLoggingService(loggingService);
            }
            getLoggingService().setDebugLevel(getDebugLevel());
            if (getLoggingLocation() == null) {
                var logging = getLoggingService();
                if (logging != null) {
                    setLoggingLocation(logging.getLocation(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.IApplication).TypeHandle)));
                }
            }
            // The locale falls back from the user context to English, and the UI and data locales
            // then copy it, so with no locale anywhere all three become English.
            if (getLocale() == null) {
                setLocale(getUserContext().getLocale());
                if (getLocale() == null) {
                    setLocale(java.util.Locale.ENGLISH);
                }
            }
            if (getUiLocale() == null) {
                setUiLocale(getLocale());
            }
            if (getDataLocale() == null) {
                setDataLocale(getLocale());
            }
            if (getRfcLanguage() == null) {
                setRfcLanguage(a.getServiceDescription().getRfcLanguage());
            }
            // Each localization service is built for its own locale, so these steps must follow
            // the locale defaults above.
            if (getLocalizationService() == null) {
                var localizationService = dramevel.ip.bi.@base.service.localization.impl.DefaultLocalizationService.getInstanceWithDefault(getLocale());
                setLocalizationService(localizationService);
            }
            if (getUiLocalizationService() == null) {
                var uiLocalizationService = dramevel.ip.bi.@base.service.localization.impl.DefaultLocalizationService.getInstanceWithDefault(getUiLocale());
                setUiLocalizationService(uiLocalizationService);
            }
            if (getDataLocalizationService() == null) {
                var dataLocalizationService = dramevel.ip.bi.@base.service.localization.impl.DefaultLocalizationService.getInstanceWithDefault(getDataLocale());
                setDataLocalizationService(dataLocalizationService);
            }
            if (getConnectorLandscape() == null) {
                setConnectorLandscape(dramevel.ip.bi.@base.service.connection.impl.ConnectorLandscapeService.getInstance());
            }
            // Unlike the steps around it, a new pool is created whenever a landscape exists,
            // replacing any pool already held.
            if (getConnectorLandscape() != null) {
                dramevel.ip.bi.@base.service.connection.IConnectionPoolBase connectionPool = getConnectorLandscape().createConnectionPool((dramevel.ip.bi.@base.service.session.ISessionSettings)this);
                setConnectionPool(connectionPool);
            }
            // When the master system is unused the alias is cleared even if configured; otherwise
            // a missing alias comes from the pool, so this must follow pool creation.
            if (!useMasterSystem()) {
                setMasterSystemAlias(null);
            } else if (getMasterSystemAlias() == null && getConnectionPool() != null) {
                setMasterSystemAlias(getConnectionPool().getMasterSystemAlias());
            }
            if (getCachingService() == null) {
                var cacheService = dramevel.ip.bi.@base.service.cache.impl.DefaultCacheService.getInstanceWithDefault();
                setCachingService(cacheService);
            }
            if (getStatisticManager() == null) {
                setStatisticManager(dramevel.ip.bi.@base.application.statistic.StatisticManagerFactory.create(a));
            }
            if (getSystemMessageManager() == null) {
                setSystemMessageManager(new dramevel.ip.bi.@base.application.message.impl.SystemMessageManager(a));
            }
        }

        public virtual void initialize(dramevel.ip.bi.@base.application.IApplicationBase application) {
            // Order of sources: the master system's default zone for the user, then the user
            // context's zone, then GMT.
            if (getTimeZone() == null) {
                if (application.getMasterSystemService() != null) {
                    setTimeZone(application.getMasterSystemService().getUsersDefaultTimeZone());
                }
                if (getTimeZone() == null) {
                    setTimeZone(getUserContext().getTimeZone());
                }
                if (getTimeZone() == null) {
                    setTimeZone(gmtTimeZone);
                }
            }
            // The factory description combines the application's property masks and separators
            // with this locale and the zone resolved above, and is instantiated through the object
            // factory service with the session anchor.
            if (getFormatterFactory() == null) {
                dramevel.ip.bi.@base.application.environment.IPropertiesAccess propertiesAccess = application.getProperties();
                dramevel.ip.bi.@base.service.formatter.IFormatterFactoryObjectDescription description = (dramevel.ip.bi.@base.service.formatter.IFormatterFactoryObjectDescription)dramevel.ip.bi.@base.service.formatter.IFormatterFactory.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription(getSessionAnchor());
                description.setDateFormatMask(propertiesAccess.getStringValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DATE_FORMAT_MASK));
                // The date-time mask joins both masks with one space, e.g. date mask dd.MM.yyyy
                // and time mask HH:mm give dd.MM.yyyy HH:mm.
                description.setDateTimeFormatMask(new java.lang.StringBuilder(java.lang.String.valueOf((object)propertiesAccess.getStringValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DATE_FORMAT_MASK))).append(" ").append(propertiesAccess.getStringValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_TIME_FORMAT_MASK, (string)null)).ToString());
                description.setLocale(getLocale());
                description.setNumberDecimalSymbol(propertiesAccess.getCharacterValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_NUMBER_DECIMAL_SEPARATOR_SYMBOL));
                description.setNumberGroupingSymbol(propertiesAccess.getCharacterValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_NUMBER_GROUP_SEPARATOR_SYMBOL));
                description.setTimeFormatMask(propertiesAccess.getStringValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_TIME_FORMAT_MASK));
                description.setTimeZone(getTimeZone());
                if (description is dramevel.ip.bi.@base.service.formatter.IFormatterFactoryObjectDescriptionExt) {
                    ((dramevel.ip.bi.@base.service.formatter.IFormatterFactoryObjectDescriptionExt)description).setTimeSpanFormatMask(propertiesAccess.getStringValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_TIMESPAN_FORMAT_MASK));
                }
                dramevel.ip.bi.@base.service.formatter.IFormatterFactory formatterFactory = (dramevel.ip.bi.@base.service.formatter.IFormatterFactory)dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(getSessionAnchor(), description, true);
                setFormatterFactory(formatterFactory);
            }
            // Each formatter below is created only while unset and while a factory exists; with no
            // factory it stays null.
            if (getCalendarDayFormatter() == null && getFormatterFactory() != null) {
                setCalendarDayFormatter(getFormatterFactory().createCalendarDayFormatter());
            }
            if (getDateTimeFormatter() == null && getFormatterFactory() != null) {
                setDateTimeFormatter(getFormatterFactory().createDateTimeFormatter());
            }
            if (getBooleanFormatter() == null && getFormatterFactory() != null) {
                setBooleanFormatter(getFormatterFactory().createBooleanFormatter());
            }
            if (getTimeSpanFormatter() == null && getFormatterFactory() != null) {
                setTimeSpanFormatter(getFormatterFactory().createTimeSpanFormatter());
            }
            // A zero character means unset: the property is read first, then the decimal separator
            // falls back to '.' and the grouping separator to character code 39.
            if (getNumberDecimalChar() == 0) {
                int decimalChar = application.getProperties().getCharacterValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_NUMBER_DECIMAL_SEPARATOR_SYMBOL);
                if (decimalChar == 0) {
                    decimalChar = '.';
                }
                setNumberDecimalChar((char)decimalChar);
            }
            if (getNumberGroupingChar() == 0) {
                int groupingChar = application.getProperties().getCharacterValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_NUMBER_GROUP_SEPARATOR_SYMBOL);
                if (groupingChar == 0) {
                    groupingChar = 39;
                }
                setNumberGroupingChar((char)groupingChar);
            }
            // This step does not check the factory itself; createNumberFormatter returns null
            // without one.
            if (getNumberFormatter() == null) {
                setNumberFormatter(createNumberFormatter());
            }
            // Integer and long formatters use the same factory method and settings: groups of
            // three and no fraction digits, so 1234567 splits into 1, 234 and 567.
            if (getIntegerFormatter() == null && getFormatterFactory() != null) {
                dramevel.ip.bi.@base.service.formatter.INumberFormatterBase integerFormatter = getFormatterFactory().createIntegerFormatter();
                integerFormatter.setGroupingSize(3);
                integerFormatter.setGroupingUsed(true);
                integerFormatter.setMinimumFractionDigits(0);
                integerFormatter.setMaximumFractionDigits(0);
                setIntegerFormatter(integerFormatter);
            }
            if (getLongFormatter() == null && getFormatterFactory() != null) {
                dramevel.ip.bi.@base.service.formatter.INumberFormatterBase longFormatter = getFormatterFactory().createIntegerFormatter();
                longFormatter.setGroupingSize(3);
                longFormatter.setGroupingUsed(true);
                longFormatter.setMinimumFractionDigits(0);
                longFormatter.setMaximumFractionDigits(0);
                setLongFormatter(longFormatter);
            }
        }

        /// <summary>
        /// A failure while closing the pool is mapped to a Java exception and only logged when a
        /// logging location exists, so the close callback below still runs.
        /// </summary>
        public virtual void close() {
            try {
                if (getConnectionPool() != null) {
                    getConnectionPool().close();
                }
            } catch (Exception ex) {
                java.lang.Exception exception = (java.lang.Exception)java.lang.Throwable.__map(ex, true);
                if (getLoggingLocation() != null) {
                    getLoggingLocation().catching(exception);
                }
            }
            IApplicationInitCallbackService callbackService = ApplicationInitCallbackService.getInstance();
            if (callbackService != null) {
                callbackService.applicationClose(getSessionId());
            }
        }

        public dramevel.ip.bi.@base.service.connection.IConnectionPoolBase getConnectionPool() {
            return m_connectionPool;
        }

        public java.util.TimeZone getGmtTimeZone() {
            return s_gmtTimeZone;
        }

        public static java.util.TimeZone s_gmtTimeZone {
            get {
                return gmtTimeZone;
            }
        }

        private void setConnectionPool(dramevel.ip.bi.@base.service.connection.IConnectionPoolBase connectionPool) {
            m_connectionPool = connectionPool;
        }

        /// <summary>
        /// Double formatter with groups of three and zero to eight fraction digits, e.g. 2.5 keeps
        /// one digit and 1/3 is cut to eight; returns null when no formatter factory is set.
        /// </summary>
        public virtual dramevel.ip.bi.@base.service.formatter.INumberFormatterBase createNumberFormatter() {
            if (getFormatterFactory() != null) {
                dramevel.ip.bi.@base.service.formatter.INumberFormatterBase numberFormatter = getFormatterFactory().createDoubleFormatter();
                numberFormatter.setGroupingSize(3);
                numberFormatter.setGroupingUsed(true);
                numberFormatter.setMinimumFractionDigits(0);
                numberFormatter.setMaximumFractionDigits(8);
                return numberFormatter;
            }
            return null;
        }

        [Obsolete]
        public override global::dramevel.ip.bi.@base.service.memory.ISessionMemoryPool getSessionMemoryPool() {
            return null;
        }

        /// <summary>
        /// Runs once before the type is first used, so gmtTimeZone is set before open, initialize
        /// or the static property read it.
        /// </summary>
        static ApplicationSettings() {
            gmtTimeZone = java.util.TimeZone.getTimeZone("GMT");
        }

        public virtual dramevel.ip.bi.@base.service.connection.IConnectionPool getConnectionPool_ByIfacemethName() {
            return getConnectionPool();
        }

        [Obsolete]
        public virtual dramevel.ip.bi.@base.service.memory.ISessionMemoryPool getSessionMemoryPool_ByIfacemethName() {
            return getSessionMemoryPool();
        }

        /// <summary>
        /// The explicit interface members route IApplicationEnvironment and ISessionSettings calls
        /// to the public accessors, so the memory pool reaches those callers as null too.
        /// </summary>
        dramevel.ip.bi.@base.service.connection.IConnectionPool dramevel.ip.bi.@base.application.IApplicationEnvironment.getConnectionPool() {
            return getConnectionPool_ByIfacemethName();
        }

        dramevel.ip.bi.@base.service.session.ISessionUser dramevel.ip.bi.@base.service.session.ISessionSettings.getUserContext() {
            return getUserContext();
        }

        dramevel.ip.bi.@base.service.memory.ISessionMemoryPool dramevel.ip.bi.@base.service.session.ISessionSettings.getSessionMemoryPool() {
            return getSessionMemoryPool_ByIfacemethName();
        }
    }
}
