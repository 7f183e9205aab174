/*
 * Holds the application settings and service references for one session: locales, localization
 * services, value formatters, debug and trace switches, the master-system choice, the connector
 * landscape, cache, logging, statistics and system messages. Most members are plain getters and
 * setters over their own field, with no validation and no link between fields, so changing one
 * locale or formatter leaves the others as they are. The copying constructor takes a snapshot of
 * another IApplicationSettings by reading each of its getters once, so later changes to that
 * source are not seen here. getFormatter picks one of the stored formatters by value type, and
 * getClientName substitutes a default name when none is set.
 */
using System;
using dramevel.ip.bi.@base.application.impl;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.service.cache;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.memory;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;

namespace dramevel.ip.bi.@base.application.impl
{
	public class ApplicationServiceDescription : BaseServiceDescription, IApplicationServiceDescription, IServiceDescription, ISessionBoundObject, IApplicationSettingsBase, IApplicationSettings, ISessionSettings, ISessionLocale, ISessionSettingsBase, ISessionLocaleBase
	{
		/// <summary>
		/// Starts as true in both constructors; the copying constructor then replaces it with the
		/// source's useMasterSystem() value.
		/// </summary>
		private bool masterSystemEnabled;

		/// <summary>
		/// Also true by default in both constructors, and read and written through
		/// getUseStaticCache and setUseStaticCache.
		/// </summary>
		private bool useStaticCache;

		private IApplicationUser user;

		/// <summary>
		/// The general locale is held apart from the data and UI locales below, and no setter
		/// derives one of them from another.
		/// </summary>
		private java.util.Locale locale;

		private java.util.Locale dataLocale;

		private java.util.Locale uiLocale;

		private ILocalization localization;

		private ILocalization uiLocalization;

		private ILocalization dataLocalization;

		private IBooleanFormatter booleanFormatter;

		private ICalendarDayFormatter calendarDayFormatter;

		private IDateTimeFormatter dateTimeFormatter;

		private IFormatterFactory formatterFactory;

		private ITimeSpanFormatter timeSpanFormatter;

		private INumberFormatter integerNumberFormatter;

		private INumberFormatter longNumberFormatter;

		/// <summary>
		/// Both separator characters are stored as given, and nothing here checks that the decimal
		/// and grouping characters differ.
		/// </summary>
		private char numberDecimalChar;

		private char numberGroupingChar;

		private java.util.TimeZone timeZone;

		private bool debugMode;

		private bool profilingMode;

		/// <summary>
		/// Debug level and trace mode are stored as raw ints, and their setters accept any value
		/// without a range check.
		/// </summary>
		private int debugLevel;

		private int traceMode;

		/// <summary>
		/// Read and written through hasSystemMessageAccessOptimization and
		/// setSystemMessageAccessOptimization.
		/// </summary>
		private bool systemMessageAccessOnStepClose;

		private bool messageDebugging;

		private string masterSystemAlias;

		private IConnectorLandscape connectorLandscape;

		private ICache cache;

		private ILogging logging;

		private ILocation loggingLocation;

		private IStatisticManagerBase statisticManager;

		private ISystemMessageManager systemMessageManager;

		private string clientName;

		/// <summary>
		/// In getFormatter this formatter serves both DOUBLE and PERCENT, while integer and long
		/// values have their own formatters.
		/// </summary>
		private INumberFormatter numberFormatter;

		/// <summary>
		/// Set to true by resetStaticCachesOnce, and nothing in this class sets it back to false.
		/// </summary>
		private bool resetStaticCachesOnceRequested;

		/// <summary>
		/// The settings constructor does not copy this field, so it stays null until
		/// setRSAdminParameters is called; rfcLanguage behaves the same way.
		/// </summary>
		private java.util.Set rsAdminParameters;

		private string rfcLanguage;

		public ICalendarDayFormatter getCalendarDayFormatter()
		{
			return calendarDayFormatter;
		}

		public IDateTimeFormatter getDateTimeFormatter()
		{
			return dateTimeFormatter;
		}

		public INumberFormatter getNumberFormatter()
		{
			return numberFormatter;
		}

		public INumberFormatter getIntegerFormatter()
		{
			return integerNumberFormatter;
		}

		public virtual INumberFormatter getLongFormatter()
		{
			return longNumberFormatter;
		}

		public ITimeSpanFormatter getTimeSpanFormatter()
		{
			return timeSpanFormatter;
		}

		public IBooleanFormatter getBooleanFormatter()
		{
			return booleanFormatter;
		}

		public IApplicationUser getUserContext()
		{
			return user;
		}

		/// <summary>
		/// Leaves every reference field null and every other flag false or zero, except the
		/// master-system and static-cache switches.
		/// </summary>
		public ApplicationServiceDescription()
			: base(IApplication.SERVICE_TYPE)
		{
			masterSystemEnabled = true;
			useStaticCache = true;
		}

		/// <summary>
		/// Copies references, not objects, so the formatters, services and user context are shared
		/// with settings. A null settings throws NullReferenceException on the first call. The
		/// session anchor is taken first, and getSessionId later reads from it.
		/// </summary>
		public ApplicationServiceDescription(IApplicationSettings settings)
			: base(IApplication.SERVICE_TYPE)
		{
			masterSystemEnabled = true;
			useStaticCache = true;
			setSessionAnchor(settings.getSessionAnchor());
			user = settings.getUserContext();
			locale = settings.getLocale();
			dataLocale = settings.getDataLocale();
			uiLocale = settings.getUiLocale();
			localization = settings.getLocalizationService();
			uiLocalization = settings.getUiLocalizationService();
			dataLocalization = settings.getDataLocalizationService();
			booleanFormatter = settings.getBooleanFormatter();
			calendarDayFormatter = settings.getCalendarDayFormatter();
			dateTimeFormatter = settings.getDateTimeFormatter();
			formatterFactory = settings.getFormatterFactory();
			timeSpanFormatter = settings.getTimeSpanFormatter();
			integerNumberFormatter = settings.getIntegerFormatter();
			numberFormatter = settings.getNumberFormatter();
			longNumberFormatter = settings.getLongFormatter();
			numberDecimalChar = settings.getNumberDecimalChar();
			numberGroupingChar = settings.getNumberGroupingChar();
			timeZone = settings.getTimeZone();
			debugMode = settings.useDebugMode();
			profilingMode = settings.useProfilingMode();
			debugLevel = settings.getDebugLevel();
			traceMode = settings.getTraceMode();
			systemMessageAccessOnStepClose = settings.hasSystemMessageAccessOptimization();
			messageDebugging = settings.hasMessageDebugging();
			masterSystemAlias = settings.getMasterSystemAlias();
			masterSystemEnabled = settings.useMasterSystem();
			connectorLandscape = settings.getConnectorLandscape();
			cache = settings.getCachingService();
			logging = settings.getLoggingService();
			loggingLocation = settings.getLoggingLocation();
			statisticManager = settings.getStatisticManager();
			systemMessageManager = settings.getSystemMessageManager();
			useStaticCache = settings.getUseStaticCache();
			clientName = settings.getClientName();
		}

		public void setUserContext(IApplicationUser user)
		{
			this.user = user;
		}

		/// <summary>
		/// Only an IApplicationUser can be stored, because this ISessionUser overload always
		/// throws. The ISessionSettings view still reads the stored user through the explicit
		/// getUserContext at the end of the class.
		/// </summary>
		public virtual void setUserContext(ISessionUser user)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public void setLocale(java.util.Locale locale)
		{
			this.locale = locale;
		}

		public java.util.Locale getLocale()
		{
			return locale;
		}

		public virtual void setUiLocale(java.util.Locale locale)
		{
			uiLocale = locale;
		}

		public virtual java.util.Locale getUiLocale()
		{
			return uiLocale;
		}

		public virtual void setDataLocale(java.util.Locale locale)
		{
			dataLocale = locale;
		}

		public virtual java.util.Locale getDataLocale()
		{
			return dataLocale;
		}

		public ILocalization getLocalizationService()
		{
			return localization;
		}

		public void setLocalizationService(ILocalization localization)
		{
			this.localization = localization;
		}

		public virtual void setDataLocalizationService(ILocalization localization)
		{
			dataLocalization = localization;
		}

		public virtual ILocalization getDataLocalizationService()
		{
			return dataLocalization;
		}

		public virtual void setUiLocalizationService(ILocalization localization)
		{
			uiLocalization = localization;
		}

		public virtual ILocalization getUiLocalizationService()
		{
			return uiLocalization;
		}

		public void setDebugMode(bool state)
		{
			debugMode = state;
		}

		public bool useDebugMode()
		{
			return debugMode;
		}

		public void setProfilingMode(bool state)
		{
			profilingMode = state;
		}

		public bool useProfilingMode()
		{
			return profilingMode;
		}

		public void setDebugLevel(int level)
		{
			debugLevel = level;
		}

		public int getDebugLevel()
		{
			return debugLevel;
		}

		public void setMessageDebugging(bool active)
		{
			messageDebugging = active;
		}

		public bool hasMessageDebugging()
		{
			return messageDebugging;
		}

		public void setTraceMode(int mode)
		{
			traceMode = mode;
		}

		public int getTraceMode()
		{
			return traceMode;
		}

		public bool hasSystemMessageAccessOptimization()
		{
			return systemMessageAccessOnStepClose;
		}

		public void setSystemMessageAccessOptimization(bool onStepCloseOnly)
		{
			systemMessageAccessOnStepClose = onStepCloseOnly;
		}

		/// <summary>
		/// Ignores instance state and always returns ObjectFactoryService.getInstance(), and
		/// setObjectFactory below throws rather than store a replacement.
		/// </summary>
		public IObjectFactory getObjectFactory()
		{
			return ObjectFactoryService.getInstance();
		}

		public virtual void setObjectFactory(IObjectFactory objectFactory)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public string getMasterSystemAlias()
		{
			return masterSystemAlias;
		}

		public void setMasterSystemAlias(string alias)
		{
			masterSystemAlias = alias;
		}

		public virtual void setUseMasterSystem(bool useMasterSystem)
		{
			masterSystemEnabled = useMasterSystem;
		}

		public virtual bool useMasterSystem()
		{
			return masterSystemEnabled;
		}

		public java.util.TimeZone getTimeZone()
		{
			return timeZone;
		}

		public void setTimeZone(java.util.TimeZone timeZone)
		{
			this.timeZone = timeZone;
		}

		public IConnectorLandscape getConnectorLandscape()
		{
			return connectorLandscape;
		}

		public void setConnectorLandscape(IConnectorLandscape landscape)
		{
			connectorLandscape = landscape;
		}

		public ICache getCachingService()
		{
			return cache;
		}

		public void setCachingService(ICache cache)
		{
			this.cache = cache;
		}

		public ILogging getLoggingService()
		{
			return logging;
		}

		public void setLoggingService(ILogging logging)
		{
			this.logging = logging;
		}

		public ILocation getLoggingLocation()
		{
			return loggingLocation;
		}

		public void setLoggingLocation(ILocation location)
		{
			loggingLocation = location;
		}

		public void setSessionId(string sessionId)
		{
		}

		/// <summary>
		/// The id is read from the session anchor on each call, so it follows whichever anchor the
		/// constructor or setSessionAnchor last set.
		/// </summary>
		public string getSessionId()
		{
			return getSessionAnchor().getSessionId();
		}

		public void setStatisticManager(IStatisticManagerBase statisticManager)
		{
			this.statisticManager = statisticManager;
		}

		public IStatisticManagerBase getStatisticManager()
		{
			return statisticManager;
		}

		public void setSystemMessageManager(ISystemMessageManager systemMessageManager)
		{
			this.systemMessageManager = systemMessageManager;
		}

		public ISystemMessageManager getSystemMessageManager()
		{
			return systemMessageManager;
		}

		public void setCalendarDayFormatter(ICalendarDayFormatter formatter)
		{
			calendarDayFormatter = formatter;
		}

		public void setDateTimeFormatter(IDateTimeFormatter formatter)
		{
			dateTimeFormatter = formatter;
		}

		public void setNumberFormatter(INumberFormatter formatter)
		{
			numberFormatter = formatter;
		}

		public void setBooleanFormatter(IBooleanFormatter booleanFormatter)
		{
			this.booleanFormatter = booleanFormatter;
		}

		public void setIntegerFormatter(INumberFormatter formatter)
		{
			integerNumberFormatter = formatter;
		}

		public void setLongFormatter(INumberFormatter formatter)
		{
			longNumberFormatter = formatter;
		}

		public void setTimeSpanFormatter(ITimeSpanFormatter formatter)
		{
			timeSpanFormatter = formatter;
		}

		public IFormatter getFormatter(ValueType valueType)
		{
			if (valueType == ValueType.CALENDAR_DAY)
			{
				return getCalendarDayFormatter();
			}
			if (valueType == ValueType.DATE_TIME)
			{
				return getDateTimeFormatter();
			}
			if (valueType == ValueType.DOUBLE)
			{
				return getNumberFormatter();
			}
			if (valueType == ValueType.INTEGER)
			{
				return getIntegerFormatter();
			}
			if (valueType == ValueType.LONG)
			{
				return getLongFormatter();
			}
			if (valueType == ValueType.PERCENT)
			{
				return getNumberFormatter();
			}
			if (valueType == ValueType.TIMESPAN)
			{
				return getTimeSpanFormatter();
			}
			if (valueType == ValueType.BOOLEAN)
			{
				return getBooleanFormatter();
			}
			return null;
		}

		public void setFormatterFactory(IFormatterFactory formatterFactory)
		{
			this.formatterFactory = formatterFactory;
		}

		public IFormatterFactory getFormatterFactory()
		{
			return formatterFactory;
		}

		/// <summary>
		/// Widening to int and narrowing back gives the same char, so the value is stored
		/// unchanged; the grouping setter below does the same.
		/// </summary>
		public void setNumberDecimalChar(char numberDecimalChar)
		{
			int charCode = numberDecimalChar;
			this.numberDecimalChar = (char)charCode;
		}

		public char getNumberDecimalChar()
		{
			return numberDecimalChar;
		}

		public void setNumberGroupingChar(char numberGroupingChar)
		{
			int charCode = numberGroupingChar;
			this.numberGroupingChar = (char)charCode;
		}

		public char getNumberGroupingChar()
		{
			return numberGroupingChar;
		}

		/// <summary>
		/// For these obsolete pool accessors, the global pool getter always returns null, its
		/// setter discards the argument, and the session pool getter throws.
		/// </summary>
		[Obsolete]
		public virtual IMemoryPoolService getGlobalMemoryPool()
		{
			return null;
		}

		[Obsolete]
		public virtual void setGlobalMemoryPool(IMemoryPoolService globalMemoryPool)
		{
		}

		[Obsolete]
		public virtual ISessionMemoryPool getSessionMemoryPool()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual bool getUseStaticCache()
		{
			return useStaticCache;
		}

		public virtual void setUseStaticCache(bool useStaticCache)
		{
			this.useStaticCache = useStaticCache;
		}

		/// <summary>
		/// Works as a one-way request flag: once resetStaticCachesOnce has run, this returns true
		/// for the rest of the object's life, as far as this class is concerned.
		/// </summary>
		public virtual bool isResetStaticCachesOnce()
		{
			return resetStaticCachesOnceRequested;
		}

		public virtual void resetStaticCachesOnce()
		{
			resetStaticCachesOnceRequested = true;
		}

		/// <summary>
		/// Falls back to "DEFAULT" for null or empty, so a null name set through setClientName or
		/// copied from settings still reads as "DEFAULT". A name of a single space is returned as
		/// is.
		/// </summary>
		public virtual string getClientName()
		{
			if (clientName == null || clientName.Length == 0)
			{
				return "DEFAULT";
			}
			return clientName;
		}

		public virtual void setClientName(string clientName)
		{
			this.clientName = clientName;
		}

		public virtual void setRSAdminParameters(java.util.Set rsAdminParameters)
		{
			this.rsAdminParameters = rsAdminParameters;
		}

		public virtual java.util.Set getRSAdminParameters()
		{
			return rsAdminParameters;
		}

		public virtual string getRfcLanguage()
		{
			return rfcLanguage;
		}

		public virtual void setRfcLanguage(string rfcLanguage)
		{
			this.rfcLanguage = rfcLanguage;
		}

		/// <summary>
		/// This explicit ISessionSettings implementation returns the same stored IApplicationUser
		/// that the public getUserContext returns.
		/// </summary>
		ISessionUser ISessionSettings.getUserContext()
		{
			return getUserContext();
		}
	}
}
