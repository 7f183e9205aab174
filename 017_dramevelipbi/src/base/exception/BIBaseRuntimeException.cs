/*
 * Defines a runtime exception whose message is looked up by a class and a key through the
 * localization service, and which logs itself as soon as it is built. Every public constructor
 * fills in defaults and chains to a protected one that calls initialize. initialize stores the
 * class, key, arguments and cause first, because getLocation and getLocalizedMessage read those
 * fields. Unless doNotLog is set, it then records the throw through the lazily fetched location,
 * which yields logId, and writes an English summary to the category. getMessage builds its text on
 * every call rather than caching it.
 */
using System;
using System.Runtime;
using IKVM.Attributes;
using IKVM.Internal;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.util;

namespace dramevel.ip.bi.@base.exception
{
	[Implements(new string[] { "dramevel.ip.bi.base.exception.INestableException" })]
	public class BIBaseRuntimeException : global::java.lang.RuntimeException, INestableException
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void ne()
		{
		}

		// Wraps a cause with plain text: the key is ERROR, and the text is passed as the only
		// argument for that key.
		[LineNumberTable(65)]
		
		public BIBaseRuntimeException(string text, global::java.lang.Exception @throwable)
			: this(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseRuntimeException).TypeHandle), "ERROR", (object[])new string[1] { text }, @throwable)
		{
			
		}

		// Uses the UNKNOWN_ERROR key with no arguments, so only the cause carries any detail.
		[LineNumberTable(70)]
		
		public BIBaseRuntimeException(global::java.lang.Exception @throwable)
			: this(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseRuntimeException).TypeHandle), "UNKNOWN_ERROR", @throwable)
		{
			
		}

		// Public constructors always pass CATEGORY_BASE_APPLICATION_BI; only the protected ones
		// let a subclass choose the category name.
		[LineNumberTable(120)]
		
		public BIBaseRuntimeException(global::java.lang.Class classForExceptionAndLocalization, string key, object[] arguments)
			: this(classForExceptionAndLocalization, key, arguments, CATEGORY_BASE_APPLICATION_BI)
		{
			
		}

		[LineNumberTable(51)]
		
		public BIBaseRuntimeException(string text)
			: this(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseRuntimeException).TypeHandle), "ERROR", (object[])new string[1] { text })
		{
			
		}

		[LineNumberTable(160)]
		
		public BIBaseRuntimeException(global::java.lang.Class classForExceptionAndLocalization, string key, object[] arguments, global::java.lang.Exception rootCause)
			: this(classForExceptionAndLocalization, key, arguments, rootCause, CATEGORY_BASE_APPLICATION_BI)
		{
			
		}

		// Reaches the protected overload that substitutes an empty arguments array, so
		// getArguments returns an empty copy rather than failing.
		[LineNumberTable(84)]
		
		public BIBaseRuntimeException(global::java.lang.Class classForExceptionAndLocalization, string key)
			: this(classForExceptionAndLocalization, key, CATEGORY_BASE_APPLICATION_BI)
		{
			
		}

		[LineNumberTable(160)]
		
		public BIBaseRuntimeException(global::java.lang.Class classForExceptionAndLocalization, string key, global::java.lang.Exception rootCause)
			: this(classForExceptionAndLocalization, key, rootCause, CATEGORY_BASE_APPLICATION_BI)
		{
			
		}

		public global::java.lang.Class getClassForExceptionAndLocalization()
		{
			return classForExceptionAndLocalization;
		}

		public string getKey()
		{
			return key;
		}

		// Returns a shallow copy, so a caller who edits the array does not change the arguments
		// used by later getMessage calls.
		[LineNumberTable(355)]
		
		public object[] getArguments()
		{
			return (object[])arguments.Clone();
		}

		public static global::dramevel.ip.bi.@base.service.logging.CategoryName CATEGORY_BASE_APPLICATION_BI
		{
			[HideFromJava]
			get
			{
				return categoryBaseApplicationBiName;
			}
		}

		[LineNumberTable(new byte[]
		{
			102, 232, 159, 181, 231, 160, 76, 108
		})]
		
		protected internal BIBaseRuntimeException(global::java.lang.Class classForExceptionAndLocalization, string key, object[] arguments, global::dramevel.ip.bi.@base.service.logging.CategoryName categoryName)
		{
			// Passes a null cause, so getCause returns null for exceptions built this way.
			initialize(classForExceptionAndLocalization, key, arguments, null, categoryName);
		}

		[LineNumberTable(41)]
		
		protected internal BIBaseRuntimeException(global::java.lang.Class classForExceptionAndLocalization, string key, global::dramevel.ip.bi.@base.service.logging.CategoryName categoryName)
			: this(classForExceptionAndLocalization, key, new object[0], categoryName)
		{
			
		}

		[LineNumberTable(new byte[]
		{
			160, 111, 136, 103, 103, 103, 135, 103,
			102, 173, 103, 102, 102, 140, 95, 33,
			138, 183
		})]
		
		private void initialize(global::java.lang.Class classForExceptionAndLocalization, string key, object[] arguments, global::java.lang.Exception rootCause, global::dramevel.ip.bi.@base.service.logging.CategoryName categoryName)
		{
			// The fields are assigned before any logging because getLocation reads
			// classForExceptionAndLocalization and getLocalizedMessage reads the class, key and
			// arguments. Logging first would see them unset.
			this.rootCause = rootCause;
			this.classForExceptionAndLocalization = classForExceptionAndLocalization;
			this.key = key;
			this.arguments = arguments;
			// Only the constructor that takes doNotLog can set this flag before initialize runs.
			// All other constructors leave it false, so they log on construction.
			if (!doNotLog)
			{
				ILocation location = getLocation();
				if (location != null)
				{
					// logId stays null when the logging service has no instance, and that null
					// then goes into the summary text below.
					logId = location.throwing(this);
				}
				
				ICategory category = getCategory();
				if (category != null)
				{
					// The summary is built in English whatever the caller's locale. This call also
					// overwrites localizableText as a side effect.
					string englishMessage = getLocalizedMessage(global::java.util.Locale.ENGLISH);
					// The three arguments of BI_EXC_OCCURRED are the simple name of the runtime
					// class (so a subclass reports its own name), the English message and logId.
					appLocalizableText = LocalizationService.getInstance().getLocalization(global::java.util.Locale.ENGLISH).getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseRuntimeException).TypeHandle), "BI_EXC_OCCURRED", new object[3] { global::java.lang.Object.instancehelper_getClass(this).getSimpleName(), englishMessage, logId });
					// Severity is the static ERROR, the same for every instance.
					category.log(SEVERITY, getLocation(), appLocalizableText);
				}
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 106, 232, 159, 113, 231, 160, 144,
			109
		})]
		
		protected internal BIBaseRuntimeException(global::java.lang.Class classForExceptionAndLocalization, string key, object[] arguments, global::java.lang.Exception rootCause, global::dramevel.ip.bi.@base.service.logging.CategoryName categoryName)
		{
			initialize(classForExceptionAndLocalization, key, arguments, rootCause, categoryName);
		}

		[LineNumberTable(new byte[]
		{
			160, 72, 113
		})]
		
		protected internal BIBaseRuntimeException(global::java.lang.Class classForExceptionAndLocalization, string key, global::java.lang.Exception rootCause, global::dramevel.ip.bi.@base.service.logging.CategoryName categoryName)
			: this(classForExceptionAndLocalization, key, new object[0], rootCause, categoryName)
		{
			
		}

		[LineNumberTable(new byte[]
		{
			160, 182, 117, 150
		})]
		
		public ILocation getLocation()
		{
			// The location is looked up once and cached. While the logging service has no
			// instance, this returns null and retries on every later call.
			if (location == null && LoggingService.getInstance() != null)
			{
				location = LoggingService.getInstance().getLocation(classForExceptionAndLocalization);
			}
			
			return location;
		}

		[LineNumberTable(new byte[]
		{
			160, 170, 117, 149
		})]
		
		public ICategory getCategory()
		{
			// Always looks up CATEGORY_BASE_APPLICATION_BI, whichever categoryName reached
			// initialize, and caches the result on the first successful lookup.
			if (category == null && LoggingService.getInstance() != null)
			{
				category = LoggingService.getInstance().getCategory(CATEGORY_BASE_APPLICATION_BI);
			}
			
			return category;
		}

		[LineNumberTable(new byte[]
		{
			161, 3, 98, 102, 166, 135, 124, 162,
			126, 127, 22, 103, 188, 167
		})]
		
		public string getLocalizedMessage(global::java.util.Locale locale)
		{
			global::java.util.Locale locale2 = locale;
			// A null locale means English; getMessage depends on this by passing null.
			if (locale2 == null)
			{
				locale2 = global::java.util.Locale.ENGLISH;
			}
			global::dramevel.ip.bi.@base.service.localization.ILocalization localization = global::dramevel.ip.bi.@base.service.localization.LocalizationService.getInstance(locale2);
			// All three values are needed for the lookup. If any of them is missing, the method
			// returns a diagnostic string naming them instead of throwing.
			if (localization != null && classForExceptionAndLocalization != null && key != null)
			{
				string localized;
				try
				{
					// Stores the looked-up text in localizableText, replacing any earlier one, so
					// the field holds the text for the most recent locale requested.
					localizableText = localization.getLocalizableText(classForExceptionAndLocalization, key, arguments);
					localized = localizableText.format(locale2);
				}
				catch (LocalizationException t)
				{
					// A LocalizationException from the lookup or the formatting is returned as
					// text rather than thrown.
					return new global::java.lang.StringBuilder("Failed to localize the text. ").append(t.getMessage()).ToString();
				}
				// Only the successfully formatted text is XML-escaped; the failure string and the
				// diagnostic string are returned as they are.
				return XSSBaseEncoder.escapeXmlFull(localized);
			}
			return new global::java.lang.StringBuilder("No message text provided. Localization=").append((object)localization).append(" ClassForExceptionAndLocalization=").append((object)classForExceptionAndLocalization).append(" Key=").append(key).ToString();
		}

		[LineNumberTable(new byte[]
		{
			159, 171, 234, 110
		})]
		
		
		static BIBaseRuntimeException()
		{
			SEVERITY = Severity.ERROR;
			categoryBaseApplicationBiName = CategoryName.CATEGORY_BASE_APPLICATION_BI;
		}

		[LineNumberTable(new byte[]
		{
			159, 74, 99, 232, 159, 60, 231, 160,
			197, 103, 125
		})]
		
		protected internal BIBaseRuntimeException(global::java.lang.Exception rootCause, bool doNotLog)
		{
			// The flag must be stored before initialize, which reads it. This constructor also
			// passes a null category name.
			int noLog = (doNotLog ? 1 : 0);
			this.doNotLog = false;
			this.doNotLog = noLog != 0;
			initialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseRuntimeException).TypeHandle), "UNKNOWN_ERROR", new object[0], rootCause, null);
		}

		// Returns null when logging was suppressed, or when no category was available at
		// construction.
		public virtual ILocalizableText getAppLocalizableText()
		{
			return appLocalizableText;
		}

		public Severity getSeverity()
		{
			return SEVERITY;
		}

		[LineNumberTable(new byte[]
		{
			160, 214, 105
		})]
		
		public void log(ILocation location, ICategory category, Severity severity)
		{
			// Logs through the location the caller passes in, with an explicit severity and
			// category, and not through the cached location.
			location.catching(severity, category, this);
		}

		public string getLogId()
		{
			return logId;
		}

		[LineNumberTable(399)]
		public override string getMessage()
		{
			return getLocalizedMessage(null);
		}

		// Both views of the cause return the same stored rootCause, which is null when none was
		// given.
		public override System.Exception getCause()
		{
			return rootCause;
		}

		global::java.lang.Exception INestableException.getCause()
		{
			return rootCause;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		
		public void log(ILocation location)
		{
			location.catching(this);
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Severity SEVERITY;

		internal static CategoryName categoryBaseApplicationBiName;

		private ILocalizableText appLocalizableText;

		private bool doNotLog;

		[NonSerialized]
		private global::java.lang.Exception rootCause;

		[NonSerialized]
		private global::java.lang.Class classForExceptionAndLocalization;

		private string key;

		[NonSerialized]
		private object[] arguments;

		private string logId;

		[NonSerialized]
		private ICategory category;

		[NonSerialized]
		private ILocation location;

		[NonSerialized]
		private ILocalizableText localizableText;

		private const long serialVersionUID = -5447261328296636366L;

		private const string ERROR = "ERROR";

		private const string UNKNOWN_ERROR = "UNKNOWN_ERROR";
	}
}
