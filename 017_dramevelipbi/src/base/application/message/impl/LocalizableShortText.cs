using System;
using System.Linq;
using java.lang;
using java.util;

namespace dramevel.ip.bi.@base.application.message.impl
{
	using java;
	using ikvm.runtime;
	
	/// <summary> This class provides an implementation of the interface, ILocalizabletext. The
	/// message text is a content sensitive, short, generally localized text.
	/// </summary>
	//---------------------------------------------------------------------------
	#region LocalizableShortText class implementation

	public sealed class LocalizableShortText:LocalizableTextBase
	{

		//---------------------------------------------------------------------------
		#region Constructor

		/// <summary> This constructor is internal so that the only way to create the setup
		/// of the source Java class, localization key, and its arguments is 
		/// within the application, dictionary or report.dll
		/// 
		/// This constructor sets definitively the argument for the class, key, and
		/// arguments
		/// 
		/// @param classForLocalization
		/// The java.lang.Class of either the Model, View, or Controller
		/// class for the source of the message.
		/// @param key
		/// The resources key used to extract the text pattern.
		/// @param arguments
		/// This is an array of java.lang.Objects based on those found in
		/// the Model, View, or Controller class.
		/// </summary>
		public LocalizableShortText(IApplication application, Class classForLocalization, string key, object[] arguments):base(application, classForLocalization, key, arguments)
		{
		}

		#endregion

		//---------------------------------------------------------------------------
		#region getText() - Non-final public method

		/// <summary> This method returns a localized java.lang.String from the value of the
		/// embedded ILocalizableText.
		/// 
		/// @param locale This is that Locale, used to access and format language
		/// resource accordingly.
		/// @return This returns a properly formatted message.
		/// </summary>
		public override string getText(Locale locale)
		{
			// Delegates to the base lookup, so an unresolved key gives the class-and-key
			// placeholder and a failed format gives an empty string.
			return getLocalizedText(locale);
		}

		#endregion

		#region getKey() - Final public method

		/// <summary> This method returns the java.lang.String key used to extract the formattable text message
		/// for a simple message.
		/// 
		/// @return This returns the key used to extract the formattable text from the specified resource pattern.
		/// </summary>
		public string getKey()
		{
			// Returns the key as given at construction, even if no text could be resolved for it.
			return key;
		}
		#endregion

		#region getArguments() - Final public method
		
		/// <summary> This returns those formattable arguments substituted into a message at 
		/// the time of formatting.  It can be either a java.lang.Number, or a java.util.Date.
		/// 
		/// @return This returns those substituted java.lang.Objects.
		/// </summary>
		public object[] getArguments()
		{
			// Returns the stored array itself, not a copy, so changes made by a caller affect
			// later formatting and ToString output.
			return arguments;
		}
		#endregion

		#region getLocalizationClass() - Final public method
		
		/// <summary> This method returns the java.lang.Class that is associated with the
		/// resource for which this substitution pattern is associated.
		/// 
		/// @return java.lang.Class
		/// </summary>
		public Class getLocalizationClass()
		{
			// This class, together with the key, selects the resource pattern and forms the first
			// part of the id.
			return classForLocalization;
		}
		#endregion

		#region getId() - final public method
		//---------------------------------------------------------------------------
		/// <summary>
		/// This methods returns a unique java.lang.String for an object
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override string getId()
		{
			// Kept as an override only to hide it from editor browsing; the id stays the class
			// name and key from the base.
			return base.getId();
		}

		#endregion
		#region toString() - final public method
		/// <summary> This method returns a comprehensive java.lang.String representation of
		/// the localization object.
		/// 
		/// @return a java.lang.String representation of all values
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override string ToString()
		{
			// Hidden from editor browsing; the output is the English text followed by the class
			// name with key and one line per argument.
			return base.ToString();
		}
		#endregion
	}
	#endregion
}
