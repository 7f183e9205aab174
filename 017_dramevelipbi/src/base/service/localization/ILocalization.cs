using System;

using java;

namespace dramevel.ip.bi.@base.service.localization 
{
	
	/// <summary> <p>Service interface for standardized access of text-based
	/// application messages (log messages, application internal
	/// communication messages, user gui info messages, ...). </p> <p/>
	/// <p>The service includes the language-dependent retrieval of message
	/// strings, basic formatting operations for the message parameters, and
	/// basic exception handling methods.</p>
	/// 
	/// </summary>
	public interface ILocalization 
	{
		
		/// <summary> Returns a localized - and optionally formatted - message string
		/// for the current Locale. The String is formatted according to the
		/// current Locale if possible.
		/// 
		/// </summary>
		/// <param name="ownerClass">the class the localized string should be used for.
		/// </param>
		/// <param name="key">the key within the bundle point to the message string.
		/// </param>
		/// <returns> a localized - and optionally formatted - message string for
		/// the current Locale, e.g. for ownerClass & key, or for the default
		/// Locale.
		/// </returns>
		System.String getLocalizedString(java.lang.Class ownerClass, System.String key);
		
		/// <summary> Constructs an instance of LocalizableText using one passed
		/// message string and a message objects array.
		/// </summary>
		/// <seealso cref="#getLocalizedString(Class, String, Object[])">
		/// </seealso>
		ILocalizableText getLocalizableText(java.lang.Class ownerClass,System.String key,Object[] arguments);
		
		/// <summary> Returns the Locale used for the retrieval of
		/// messages and formats.
		/// </summary>
		/// <returns> the Locale used for the retrieval of
		/// messages and formats.
		/// </returns>
		java.util.Locale getLocale();
		
		/// <summary> Constructs an instance of LocalizableText using one passed
		/// message string and no message objects array.
		/// 
		/// </summary>
		/// <param name="ownerClass">the class the localized text should be used for.
		/// </param>
		/// <param name="key">the key within the bundle point to the message string.
		/// </param>
		/// <returns> an instance of ILocalizableText created using the passed
		/// parameters.
		/// </returns>
		/// <seealso cref="LocalizableText">
		/// 
		/// </seealso>
		ILocalizableText getLocalizableText(java.lang.Class ownerClass, System.String key);
		
		/// <summary> See getLocalizedString(Class, String), but hard-codes the localization to be based on a specific locale, not the default locale.
		/// </summary>
		System.String getLocalizedString(java.lang.Class ownerClass, System.String key, java.util.Locale locale);
		
		/// <summary> See getLocalizedString(Class, String, Object[]), but hard-codes the localization to be based on a specific locale, not the default locale.
		/// </summary>
		System.String getLocalizedString(java.lang.Class ownerClass, System.String key, Object[] arguments, java.util.Locale locale);
		
		/// <summary> See getLocalizedString(Class, String, locale), but passes an object array to the underlying java.text.MessageFormat,
		/// which enables parameterized messages.
		/// </summary>
		System.String getLocalizedString(java.lang.Class ownerClass, System.String key, Object[] arguments);
		
		/// <summary> Default resource bundle containing all application messages. </summary>
		public const System.String DEFAULT_BUNDLE = "localization";
		
		/// <summary> Message bundle of this service.
		/// 
		/// Some service that need localized variants of service names used to rely on this fake bundles. The implementation has not
		/// changed since this fake bundle is still accessed on the GenericServiceFactory side. Therefore, this one is kept for
		/// backwards compatibility.
		/// 
		/// Please do not use this bundle anymore any more!
		/// 
		/// </summary>
		public const System.String MESSAGE_BUNDLE = "MessageBundle";
	}
}
