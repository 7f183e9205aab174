/*
 * Resolves localized text for a class and a key. A process-wide ILocalizationServiceFactory, held
 * in a ServiceSingleton, hands out an ILocalization for each locale, and each one reads text from
 * a resource bundle named after the caller's package. Bundles are cached per package-plus-locale
 * string and fallback properties files per package name, each cache behind its own lock object.
 * When a bundle or key is missing, every getLocalizedString overload catches
 * MissingResourceException and drops to getFallbackLocalization. Both paths first try the key with
 * the platform's localization key suffix appended, then the key as given.
 */
using System;

namespace dramevel.ip.bi.@base.service.localization
{
	/// <summary>
	/// Subclasses are built through the protected constructor with the locale that the overloads
	/// taking no locale argument use.
	/// </summary>
	public abstract class LocalizationService : CoreService, global::dramevel.ip.bi.@base.service.localization.ILocalization
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void mm()
		{
		}

		/// <summary>
		/// Filled lazily by createPlatformDependentKey. While PlatformService.getInstance returns
		/// null it stays null, and keys pass through unchanged.
		/// </summary>
		private static dramevel.ip.bi.@base.service.platform.IPlatform platform;

		/// <summary>
		/// Holds the one process-wide factory; getInstance, setInstance, setInstanceIfNotSet,
		/// release and grantInstance all delegate to it.
		/// </summary>
		[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/base/service/localization/ILocalizationServiceFactory;>;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::dramevel.ip.bi.@base.service.impl.ServiceSingleton SINGLETON;

		/// <summary>
		/// Taken from SINGLETON.getMonitorLock in the static constructor, so code locking
		/// MONITOR_LOCK uses the same object the singleton hands out.
		/// </summary>
		internal static object monitorLock;

		/// <summary>
		/// Maps the package name joined directly to the locale string onto the loaded
		/// ResourceBundle, and is read and written only under BUNDLE_LOCK. Example: class a.b.Foo
		/// with locale de_DE gives key "a.bde_DE".
		/// </summary>
		private static global::java.util.Hashtable localizationBundlesCache;

		/// <summary>
		/// Maps a package name to the Properties parsed from its localization.properties. An empty
		/// Properties is stored when the file is absent, so the file is looked for only once per
		/// package.
		/// </summary>
		private static global::java.util.Map localizationPropertiesCache;

		/// <summary>
		/// Guards localizationBundlesCache only around the cache check and the store, not while a
		/// bundle loads.
		/// </summary>
		private static object BUNDLE_LOCK;

		/// <summary>
		/// Guards localizationPropertiesCache and stays held while a file is opened and parsed, so
		/// only one thread at a time loads a properties file.
		/// </summary>
		private static object BUNDLE_LOCK_PROPS;

		/// <summary>
		/// Fixed by the constructor; selects the bundle in the overloads that take no locale.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.util.Locale locale;

		protected internal static dramevel.ip.bi.@base.service.localization.ILocalizationServiceFactory factory;

		/// <summary>
		/// Returns null instead of throwing when the singleton yields no factory; otherwise asks
		/// the factory for the ILocalization of this locale.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			39,
			102
		})]
		public static global::dramevel.ip.bi.@base.service.localization.ILocalization getInstance(global::java.util.Locale locale)
		{
			dramevel.ip.bi.@base.service.localization.ILocalizationServiceFactory localizationServiceFactory = dramevel.ip.bi.@base.service.localization.LocalizationService.getInstance();
			return (localizationServiceFactory != null) ? localizationServiceFactory.getLocalization(locale) : null;
		}

		/// <summary>
		/// Gives subclasses the lock object under a constant-style name.
		/// </summary>
		[global::System.Obsolete]
		protected internal static object MONITOR_LOCK
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.@base.service.localization.LocalizationService.monitorLock;
			}
		}

		/// <summary>
		/// Casts whatever the singleton holds; getInstance(Locale) treats a null result as no
		/// factory.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.LineNumberTable(57)]
		public static dramevel.ip.bi.@base.service.localization.ILocalizationServiceFactory getInstance()
		{
			return (dramevel.ip.bi.@base.service.localization.ILocalizationServiceFactory)dramevel.ip.bi.@base.service.localization.LocalizationService.SINGLETON.getInstance();
		}

		/// <summary>
		/// Loads the bundle whose base name is the package plus ".localization", using the class's
		/// class loader, and caches it by package plus locale. Example: a.b.Foo with de_DE loads
		/// base name "a.b.localization" under cache key "a.bde_DE". A MissingResourceException from
		/// ResourceBundle.getBundle is not caught here; it reaches the getLocalizedString
		/// overloads, which switch to the fallback.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			82,
			103,
			144,
			110,
			144,
			136,
			130,
			104,
			135,
			108,
			112,
			31,
			32,
			255,
			13,
			70,
			191,
			9,
			108,
			112,
			14,
			255,
			13,
			70
		})]
		private static global::java.util.ResourceBundle getBundle(global::java.lang.Class forClass, global::java.util.Locale locale)
		{
			string name = forClass.getName();
			dramevel.ip.bi.util.builder.bi.BiStringBuilder biStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailableNoMemoryCheck(ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.@base.service.localization.LocalizationService).TypeHandle));
			// A class in the default package has no dot, so its whole name is used as the prefix.
			if (java.lang.String.instancehelper_indexOf(name, 46) > -1)
			{
				name = java.lang.String.instancehelper_substring(name, 0, java.lang.String.instancehelper_lastIndexOf(name, 46));
			}
			biStringBuilder.append(name);
			biStringBuilder.append(locale);
			string cacheKey = biStringBuilder.resolveAndRelease();
			lock (BUNDLE_LOCK)
			{
				if (localizationBundlesCache.containsKey(cacheKey))
				{
					return (global::java.util.ResourceBundle)localizationBundlesCache.get(cacheKey);
				}
			}
			// Runs outside BUNDLE_LOCK so a slow load does not block cache hits for other
			// packages. Two threads may therefore load the same bundle at once.
			global::java.util.ResourceBundle bundle = global::java.util.ResourceBundle.getBundle(new global::java.lang.StringBuilder().append(name).append(".localization").ToString(), locale, forClass.getClassLoader());
			lock (BUNDLE_LOCK)
			{
				// Another thread may have stored this key during the load; the entry already there
				// is kept, and this call still returns the bundle it loaded itself.
				if (!localizationBundlesCache.containsKey(cacheKey))
				{
					localizationBundlesCache.put(cacheKey, bundle);
				}
			}
			return bundle;
		}

		/// <summary>
		/// Returns an empty string for a null bundle. Otherwise it reads the suffixed key if the
		/// bundle has it, else the plain key; getString throws MissingResourceException when the
		/// chosen key is absent, and the callers turn that into the fallback.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			110,
			102,
			134
		})]
		private string readTextFromBundle(string key, global::java.util.ResourceBundle bundle)
		{
			if (bundle == null)
			{
				return "";
			}
			return bundle.getString(dramevel.ip.bi.@base.service.localization.LocalizationService.checkForPlatformDependentText(bundle, key));
		}

		/// <summary>
		/// Second-chance lookup in a localization.properties file beside classForLocalization,
		/// cached per package name. The suffixed key is tried first, then the plain key. Both
		/// lookups use "-N/A-" as the not-found marker, so a property whose value is literally
		/// -N/A- counts as missing. Found text goes through MessageFormat; otherwise a
		/// MissingResource message names the class, key and locale. The locale appears only in
		/// these messages and does not choose the file.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			177,
			102,
			136,
			102,
			191,
			28,
			98,
			172,
			108,
			112,
			177,
			102,
			162,
			127,
			32,
			223,
			39,
			134,
			134,
			127,
			19,
			223,
			83,
			122,
			255,
			39,
			61,
			130,
			122,
			191,
			23,
			246,
			60,
			122,
			255,
			23,
			70,
			112,
			255,
			1,
			33,
			255,
			13,
			100,
			104,
			111,
			120,
			174,
			120,
			191,
			28,
			102,
			106,
			131
		})]
		public static string getFallbackLocalization(global::java.lang.Class classForLocalization, string key, object[] arguments, global::java.util.Locale locale)
		{
			// A null array becomes empty so MessageFormat.format below gets an array.
			if (arguments == null)
			{
				arguments = new object[0];
			}
			// A null key returns before any file is opened or cached.
			if (key == null)
			{
				return new global::java.lang.StringBuilder().append("MissingResource key for ").append(classForLocalization).append(", key: ").append(key).append(", locale: ").append(locale.ToString()).ToString();
			}
			global::java.util.Properties properties = null;
			string name = classForLocalization.getPackage().getName();
			// The check, the load and the store all happen under one lock, so once a package's
			// entry is stored, later calls reuse it without reading the file again.
			lock (BUNDLE_LOCK_PROPS)
			{
				if (localizationPropertiesCache.containsKey(name))
				{
					properties = (global::java.util.Properties)localizationPropertiesCache.get(name);
				}
				if (properties == null)
				{
					global::java.io.InputStream inputStream = null;
					try
					{
						// The name is resolved relative to the class's package, so the file must
						// sit beside the class. Any exception here is swallowed and handled like a
						// missing file.
						inputStream = classForLocalization.getResourceAsStream("localization.properties");
					}
					catch (global::System.Exception)
					{
					}
					// Created even when no stream was found, so a missing file is cached as an
					// empty Properties and later calls go straight to the MissingResource message.
					properties = new global::java.util.Properties();
					if (inputStream != null)
					{
						// A parse failure is ignored, and the possibly partial Properties is still
						// cached.
						try
						{
							properties.load(inputStream);
						}
						catch (global::java.io.IOException)
						{
						}
						finally
						{
							// The stream is closed whether or not loading succeeded; close
							// failures are ignored.
							try
							{
								inputStream.close();
							}
							catch (global::java.io.IOException)
							{
							}
						}
					}
					if (!localizationPropertiesCache.containsKey(name))
					{
						localizationPropertiesCache.put(name, properties);
					}
				}
			}
			// Example: with a platform suffix "_X", key "title" is tried as "title_X" first and
			// then as "title".
			string key2 = dramevel.ip.bi.@base.service.localization.LocalizationService.createPlatformDependentKey(key);
			string localizedText = properties.getProperty(key2, "-N/A-");
			if (localizedText == null || java.lang.String.instancehelper_equals(localizedText, "-N/A-"))
			{
				localizedText = properties.getProperty(key, "-N/A-");
			}
			if (localizedText == null || java.lang.String.instancehelper_equals(localizedText, "-N/A-"))
			{
				return new global::java.lang.StringBuilder().append("MissingResource for ").append(classForLocalization).append(", key: ").append(key).append(", locale: ").append(locale.ToString()).ToString();
			}
			if (arguments != null)
			{
				// Example: the text "{0} rows" with arguments {5} gives "5 rows". With an empty
				// array, a quoted apostrophe such as "It''s" still becomes "It's".
				string result = global::java.text.MessageFormat.format(localizedText, arguments);
				return result;
			}
			return localizedText;
		}

		public virtual global::java.util.Locale getLocale()
		{
			return this.locale;
		}

		/// <summary>
		/// Chooses which key to read: the suffixed key when the bundle contains it, else the
		/// original key, which is also returned for a null bundle. It does not check that the
		/// original key exists.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			169,
			103,
			114,
			130
		})]
		public static string checkForPlatformDependentText(global::java.util.ResourceBundle bund, string key)
		{
			string key2 = dramevel.ip.bi.@base.service.localization.LocalizationService.createPlatformDependentKey(key);
			if (bund != null && bund.containsKey(key2))
			{
				return key2;
			}
			return key;
		}

		/// <summary>
		/// Appends the platform's localization key suffix, fetching the platform from
		/// PlatformService on first use and again on each call while it is still null. A null
		/// platform, or a null or empty suffix, returns the key unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			158,
			106,
			138,
			127,
			19,
			130,
			127,
			1
		})]
		private static string createPlatformDependentKey(string key)
		{
			if (platform == null)
			{
				platform = dramevel.ip.bi.@base.service.platform.PlatformService.getInstance();
			}
			if (platform == null || platform.getLocalizationKeySuffix() == null || java.lang.String.instancehelper_equals(platform.getLocalizationKeySuffix(), ""))
			{
				return key;
			}
			string result = new global::java.lang.StringBuilder().append(key).append(platform.getLocalizationKeySuffix()).ToString();
			return result;
		}

		/// <summary>
		/// SINGLETON must be built before monitorLock, which is read from it. Both caches start
		/// with capacity 1000.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			170,
			230,
			70,
			244,
			109,
			239,
			91,
			143,
			239,
			83,
			138
		})]
		static LocalizationService()
		{
			platform = null;
			SINGLETON = new dramevel.ip.bi.@base.service.impl.ServiceSingleton(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.service.localization.ILocalizationServiceFactory).TypeHandle));
			monitorLock = SINGLETON.getMonitorLock();
			localizationBundlesCache = new global::java.util.Hashtable(1000);
			localizationPropertiesCache = new global::java.util.HashMap(1000);
			BUNDLE_LOCK = new global::java.lang.Object();
			BUNDLE_LOCK_PROPS = new global::java.lang.Object();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			182,
			107
		})]
		protected internal static void setInstance(global::dramevel.ip.bi.@base.service.localization.ILocalizationServiceFactory instance)
		{
			// Unlike setInstanceIfNotSet, this returns nothing; both only delegate to SINGLETON.
			dramevel.ip.bi.@base.service.localization.LocalizationService.SINGLETON.setInstance(instance);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.LineNumberTable(50)]
		protected internal static dramevel.ip.bi.@base.service.localization.ILocalizationServiceFactory setInstanceIfNotSet(dramevel.ip.bi.@base.service.localization.ILocalizationServiceFactory instance)
		{
			return (dramevel.ip.bi.@base.service.localization.ILocalizationServiceFactory)dramevel.ip.bi.@base.service.localization.LocalizationService.SINGLETON.setInstanceIfNotSet(instance);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			14,
			106
		})]
		public static void release()
		{
			// Only the singleton is released; the bundle and properties caches are not cleared, so
			// texts already loaded stay cached.
			dramevel.ip.bi.@base.service.localization.LocalizationService.SINGLETON.release();
		}

		/// <summary>
		/// Passes the ServiceSingleton.Factory to the singleton and casts the result back to the
		/// factory type.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(74)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/localization/ILocalizationServiceFactory;>;)Lcom/sap/ip/bi/base/service/localization/ILocalizationServiceFactory;")]
		public static dramevel.ip.bi.@base.service.localization.ILocalizationServiceFactory grantInstance(dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory factory)
		{
			return (dramevel.ip.bi.@base.service.localization.ILocalizationServiceFactory)dramevel.ip.bi.@base.service.localization.LocalizationService.SINGLETON.grantInstance(factory);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			65,
			104,
			103
		})]
		protected internal LocalizationService(global::java.util.Locale locale)
		{
			this.locale = locale;
		}

		/// <summary>
		/// Uses the given locale rather than the instance locale. A missing bundle or key sends the
		/// call to the properties fallback with no arguments and the same locale.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			119,
			130,
			104,
			127,
			17,
			97
		})]
		public virtual string getLocalizedString(global::java.lang.Class classForLocalization, string key, global::java.util.Locale locale)
		{
			string result;
			try
			{
				global::java.util.ResourceBundle bundle = dramevel.ip.bi.@base.service.localization.LocalizationService.getBundle(classForLocalization, locale);
				result = readTextFromBundle(key, bundle);
			}
			catch (global::java.util.MissingResourceException)
			{
				return dramevel.ip.bi.@base.service.localization.LocalizationService.getFallbackLocalization(classForLocalization, key, null, locale);
			}
			return result;
		}

		/// <summary>
		/// Like the three-argument lookup, but it formats the bundle text with MessageFormat and
		/// also passes the arguments to the fallback.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			70,
			130,
			105,
			127,
			23,
			97
		})]
		public virtual string getLocalizedString(global::java.lang.Class classForLocalization, string key, object[] arguments, global::java.util.Locale locale)
		{
			string result;
			try
			{
				global::java.util.ResourceBundle bundle = dramevel.ip.bi.@base.service.localization.LocalizationService.getBundle(classForLocalization, locale);
				result = global::java.text.MessageFormat.format(readTextFromBundle(key, bundle), arguments);
			}
			catch (global::java.util.MissingResourceException)
			{
				return dramevel.ip.bi.@base.service.localization.LocalizationService.getFallbackLocalization(classForLocalization, key, arguments, locale);
			}
			return result;
		}

		/// <summary>
		/// The bundle is chosen by the instance locale, but on a missing resource the fallback is
		/// given Locale.ENGLISH, so its message reports "en" instead.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			84,
			130,
			109,
			127,
			17,
			97
		})]
		public virtual string getLocalizedString(global::java.lang.Class classForLocalization, string key)
		{
			string result;
			try
			{
				global::java.util.ResourceBundle bundle = dramevel.ip.bi.@base.service.localization.LocalizationService.getBundle(classForLocalization, getLocale());
				result = readTextFromBundle(key, bundle);
			}
			catch (global::java.util.MissingResourceException)
			{
				return dramevel.ip.bi.@base.service.localization.LocalizationService.getFallbackLocalization(classForLocalization, key, null, global::java.util.Locale.ENGLISH);
			}
			return result;
		}

		/// <summary>
		/// Formats with the arguments using the instance locale's bundle; like the two-argument
		/// form, the fallback is given Locale.ENGLISH.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			99,
			130,
			109,
			127,
			23,
			97
		})]
		public virtual string getLocalizedString(global::java.lang.Class classForLocalization, string key, object[] arguments)
		{
			string result;
			try
			{
				global::java.util.ResourceBundle bundle = dramevel.ip.bi.@base.service.localization.LocalizationService.getBundle(classForLocalization, getLocale());
				result = global::java.text.MessageFormat.format(readTextFromBundle(key, bundle), arguments);
			}
			catch (global::java.util.MissingResourceException)
			{
				return dramevel.ip.bi.@base.service.localization.LocalizationService.getFallbackLocalization(classForLocalization, key, arguments, global::java.util.Locale.ENGLISH);
			}
			return result;
		}

		/// <summary>
		/// Defers the lookup: the returned object keeps the class and key and resolves them only
		/// when format is called with a locale.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(263)]
		public virtual global::dramevel.ip.bi.@base.service.localization.ILocalizableText getLocalizableText(global::java.lang.Class classForLocalization, string key)
		{
			return new dramevel.ip.bi.@base.service.localization.LocalizationService.LocalizableText(this, classForLocalization, key, null);
		}

		/// <summary>
		/// Stores the arguments array reference as passed, so changes to it before format show up
		/// in the result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(268)]
		public virtual global::dramevel.ip.bi.@base.service.localization.ILocalizableText getLocalizableText(global::java.lang.Class classForLocalization, string key, object[] arguments)
		{
			return new dramevel.ip.bi.@base.service.localization.LocalizationService.LocalizableText(this, classForLocalization, key, arguments);
		}

		/// <summary>
		/// Text bound to the service that created it; the locale is supplied only at format time.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("LocalizationService.java")]
		internal sealed class LocalizableText : global::java.lang.Object, global::dramevel.ip.bi.@base.service.localization.ILocalizableText
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal dramevel.ip.bi.@base.service.localization.LocalizationService service;

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private global::java.lang.Class classForLocalization;

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private string key;

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private object[] arguments;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[]
			{
				160,
				123,
				111,
				103,
				103,
				104
			})]
			internal LocalizableText(dramevel.ip.bi.@base.service.localization.LocalizationService service, global::java.lang.Class classForLocalization, string key, object[] arguments)
			{
				this.service = service;
				this.classForLocalization = classForLocalization;
				this.key = key;
				this.arguments = arguments;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[]
			{
				160,
				131,
				107,
				155
			})]
			[global::IKVM.Attributes.Throws(new string[]
			{
				"dramevel.ip.bi.base.service.localization.LocalizationException"
			})]
			public string format(global::java.util.Locale locale)
			{
				// A null array picks the overload without MessageFormat, so braces and apostrophes
				// come through as written; any non-null array, even an empty one, is formatted.
				if (arguments == null)
				{
					return service.getLocalizedString(classForLocalization, key, locale);
				}
				return service.getLocalizedString(classForLocalization, key, arguments, locale);
			}

			/// <summary>
			/// Built as the class's toString, a dash and the key. Because Class.toString prefixes
			/// "class ", the result looks like "class a.b.Foo-title".
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(253)]
			public string getId()
			{
				return new global::java.lang.StringBuilder().append(classForLocalization).append("-").append(key).ToString();
			}
		}
	}
}
