/*
 * Holds the add-in's current UI language code and Office language id. Changing the language code
 * notifies subscribers first and then re-applies translated texts to the registered custom UI
 * elements. A static helper maps an Office language id to a language code through the shared
 * converter.
 */
#region Using Directives

using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using DrameVel.Cof.FrameworkExt.Utils;
using DrameVel.Cof.Interfaces.Localisation;

#endregion

namespace DrameVel.Cof.Core.Localisation
{
	#region Locale Class

	/// <summary>
	/// This class supports the localisation of an Add-Ins user interface.
	/// It loads and provides resources from disk, e.g. texts and images.
	/// </summary>
	public class Locale : ILocale
	{
		#region Constants

		private const string DefaultLanguage = "EN";

		#endregion

		#region Events

		public event LocalisationGlobals.SapUiLanguageChangedEventHandler SapUiLanguageChangedEvent;

		#endregion

		#region SAP UI Language Code

		public static CultureInfo CurrentThreadCulture => Thread.CurrentThread.CurrentCulture;

		private string _sapUiLanguage = DefaultLanguage;

		public string SapUiLanguage
		{
			get => _sapUiLanguage;
			set
			{
				// Codes are compared in upper case, so setting de while DE is current raises
				// nothing; a null value throws here.
				value = value.ToUpperInvariant();

				if (value != _sapUiLanguage)
				{
					_sapUiLanguage = value;
					SapUiLanguageChangedEvent?.Invoke();
					CustomUiLanguageUpdateService.Update();
				}
			}
		}

		/// <summary>
		/// Stays -1 until assigned.
		/// </summary>
		public int OfficeLanguage { get; set; } = -1;

		#endregion

		#region Main Class Methods

		public static string GetSapLanguageFromOfficeLanguage(int officeLanguage, string defaultToReturn)
		{
			var language = LocalisationGlobals.Converter.GetLanguageFromLanguageId(officeLanguage, defaultToReturn);
			return language;
		}


		#endregion
	}

	#endregion
}
