using System;
using System.Linq;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.logging;

namespace dramevel.ip.bi.@base.application.message.impl
{
	using java;
	using java.lang;
	using java.util;
	using ikvm.runtime;
	
	using BIBaseRuntimeException = dramevel.ip.bi.@base.exception.BIBaseRuntimeException;

    //---------------------------------------------------------------------------
    #region LocalizableTextBase class implementation

    /// <summary>
    /// This class is the base of texts that are localized from a class,
    /// a resource key and its arguments.
    /// </summary>
    public abstract class LocalizableTextBase : AbstractShortLongText
    {

		/// <summary>
		/// Resolves the text for the stored class and key through the given service. A null service
		/// clears any text already obtained, so a later lookup falls back to the static service.
		/// </summary>
		private void  getLocalizationForService(ILocalization localization)
		{
			if (localization != null)
			{
				// Null arguments pick the key-only overload, so a text without arguments is never
				// passed an array.
				if (this.arguments == null)
				{
					localizableText = localization.getLocalizableText(classForLocalization, key);
				}
				else
				{
				   localizableText = localization.getLocalizableText(classForLocalization, key, this.arguments);
				}
			}
			else
			{
				localizableText = null;
			}
		}

		//---------------------------------------------------------------------------
		#region Local variables
		
		/// <summary> This is the java.lang.Class of either the Model, View, or Controller class of
		/// an application for which this format pattern was intended.
		/// </summary>
		protected internal Class classForLocalization;
		
		/// <summary> This is the resource element's key in the specified classForLocalization's
		/// properties file.
		/// </summary>
		protected internal string key;
		
		/// <summary> The arguments are typically, java.util.Dates and/or java.lang.Numbers, being
		/// placeholders for a message's text.
		/// </summary>
		protected internal object[] arguments;
		
		/// <summary> The optional, application for which this key and arguments pattern
		/// was created
		/// </summary>
		IApplication application = null;

		/// <summary> The localizable text obtained from the localization service
		/// for this key and arguments pattern
		/// </summary>
		ILocalizableText localizableText = null;

		#endregion

        //---------------------------------------------------------------------------
        #region Constructors

        /// <summary>
        /// This constructor is internal so that the only way to create the setup
        /// of the source Java class, localization key, and its arguments is 
        /// within the application, dictionary or report.dll
        /// 
        /// This constructor sets definitively the argument for the class, key, and
        /// arguments
        /// 
        /// @param classForLocalization
        ///            The java.lang.Class of either the Model, View, or Controller
        ///            class for the source of the message.
        /// @param key
        ///            The resources key used to extract the text pattern.
        /// @param arguments
        ///            This is an array of java.lang.Objects based on those found in
        ///            the Model, View, or Controller class.
        /// </summary>
        internal LocalizableTextBase(IApplication application, Class classForLocalization, string key, object[] arguments)
        {
            this.classForLocalization = classForLocalization;
            this.key = key;
            this.arguments = arguments;
			this.application = application;
			// Without an application no text is resolved here; the first formatting call resolves
			// it lazily for its locale.
			if (application != null)
			{
				ILocalization localization = application.getLocalizationService();
				this.getLocalizationForService(localization);
			}
        }

        #endregion

        //---------------------------------------------------------------------------
        #region Lowest level private helper method
		/// <summary>
		/// Performs the text extraction from the localization text using the
		/// stateful Localization object with a null value 
		/// 
		/// @param locale
		///            This is that Locale, used to access and format language
		///            resource accordingly.
		/// @return This returns a properly formatted message.
		/// </summary>
		private string getLocalizedTextInternal(Locale locale)
		{
			// The text cached here is resolved once and then reused for every later locale, since
			// the lookup is only repeated while it is still null.
			if (localizableText == null)
			{
				// Try the static service without a strongly referenced localization
			    ILocalization localization = LocalizationService.getInstance(locale);
				getLocalizationForService(localization);
				if (localizableText == null)
				{
					// When no service yields a text, a readable placeholder built from class and
					// key is returned instead of null, so callers always get a string.
					return "Localized Text " + classForLocalization + " - " + key;
				}
			}

			try
			{
                return localizableText.format(locale);
			}
            catch (LocalizationException iae)
            {
                
				// Formatting failures are only logged when an application supplies logging;
				// without one the failure is swallowed silently.
				if (this.application != null)
				{
				ICategory category = application.getLogging().getCategory(BIBaseRuntimeException.CATEGORY_BASE_APPLICATION_BI);
					// The log location is the short-text class, while the failure message is
					// looked up under this base class with key ShortText_0001.
					ILocation location = application.getLogging().getLocation(Util.getClassFromTypeHandle(typeof(LocalizableShortText).TypeHandle));
					if (location.isActivated(Severity.ERROR, category))
					{
						location.catching(Severity.ERROR, category, iae);
						// The failure message carries two arguments: the text that failed and the
						// exception message.
						ILocalizableText formattedMessage = application.getLocalization().getLocalizableText(Util.getClassFromTypeHandle(typeof(LocalizableTextBase).TypeHandle), "ShortText_0001", new object[]{((object) localizableText).ToString(), iae.getMessage()}); 
						location.log(Severity.ERROR, category, formattedMessage);
					}
				}
				// A failed format yields an empty string, so the failure shows only in the log and
				// never propagates to the caller.
				return "";
            }
        }

		#endregion


		//---------------------------------------------------------------------------
		#region getLocalizedText() - Protected, non-final method
		/// <summary>
		/// This method returns a localized java.lang.String from the value of the
		/// embedded ILocalizableText.
		/// 
		/// @param locale This is that Locale, used to access and format language
		/// resource accordingly.
		/// @return This returns a properly formatted message.
		/// </summary>
		internal string getLocalizedText(Locale locale)
		{
			string shortText = getLocalizedTextInternal(locale);
			return (shortText);
		}

		#endregion

		#region toString() - Non-final public method
		/// <summary> This method returns a comprehensive java.lang.String representation of
		/// the localization object.
		/// 
		/// @return a java.lang.String representation of all values
		/// </summary>
		public override string ToString()
		{
			// Uses English regardless of the caller's locale, so the first line is stable for
			// diagnostics.
			string value = getLocalizedTextInternal(Locale.ENGLISH);
			value = value + "\n" + classForLocalization.getName() + " " + key;

			if (arguments != null)
			{
				for (int i = 0; i < arguments.Length; i++)
				{
					object arg = arguments[i];
					// Null arguments print as the word null, so each argument keeps its own line
					// and positions stay aligned with the pattern.
					string message = "null";
					if (arg != null)
					{
						message = arg.ToString();
					}
					value = value + "\n" + message;
				}
			}

			return value;
		}
		
		#endregion

		#region getId() - Non-final public method
		/// <summary>
		/// This method returns a java.lang.String identification of this object
		/// that should be unique compared within the application
		/// 
		/// @return This returns a String that is made up of the class for Localization
		/// and a key that is used to identify the type of message that are associated 
		/// with the message.
		/// </summary>
		public override string getId()
		{
			// The id joins class name and key with a hyphen, for example a class named Model with
			// key K0 gives "Model-K0"; the arguments are not part of it, so texts differing only
			// in arguments share an id.
			return classForLocalization.getName() + "-" + key;
		}
		
		#endregion
    }
    #endregion
}
