using System;
using BusinessObjects.DSWS.BIPlatform.Desktop;


namespace dramevel.ip.bi.pioneer.core.boe
{
	/// <summary>
	/// Wrapper for the multilingual functionality of the InfoObject.
	/// </summary>
	public class CrInfoObjectMultilanguageWrap : ICrInfoObjectMultilanguageWrap
	{
		[NonSerialized]
		private InfoObject _infoObject;

		public CrInfoObjectMultilanguageWrap(InfoObject infoObject)
		{
			// The message text is passed as the parameter name.
			this._infoObject = infoObject ?? throw new ArgumentNullException("InfoObject must not be null for CrInfoObjectMultilangaugeWrap");
		}

		public string GetMultilanguageName(string requestedLocale)
		{
			string locale = requestedLocale;
			string name = this._infoObject.Name;
			MultilingualEntry[] multiLingualValueOfLabel = _infoObject.MultilingualNames?.Entry;
			var result = GetMultilanguageValue(locale, name, multiLingualValueOfLabel);
			return result;
		}

		public string GetMultilanguageDescription(string requestedLocale)
		{
			string locale = requestedLocale;
			string description = this._infoObject.Description;
			MultilingualEntry[] multiLingualValueOfLabel = _infoObject.MultilingualDescriptions?.Entry;
			var result = GetMultilanguageValue(locale, description, multiLingualValueOfLabel);
			return result;
		}

		private static string GetMultilanguageValue(string requestedLocale, string fallbackValue, MultilingualEntry[] multilingualEntry)
		{
			string retValue = fallbackValue;
			// With no locale or no entries, the fallback value is returned unchanged, or an empty
			// string if it is null.
			if (!string.IsNullOrEmpty(requestedLocale) && multilingualEntry != null)
			{
				// BOE returns locale in the format "en-us", "fr-fr", "de-de" etc.
				// Search and return in the exact case-insensitive format first
				string upperLocale = requestedLocale.ToUpper();
				//Else fallback to split the locale at "-", take first half conver to upper case ,such as "EN","FR","DE" and return it if exists in BOE multilingual entries
				string countryLocale = upperLocale.Substring(0, 2);

				foreach (var entry in multilingualEntry)
				{
					if (entry != null && entry.Locale != null)
					{
						string entryLocaleUpper = entry.Locale.ToUpper();
						// An entry matching only the two-letter language is kept, but a later one
						// can replace it. An exact match such as "EN-US" for "en-us" wins and ends
						// the search.
						if (entryLocaleUpper.Equals(countryLocale))
						{
							retValue = GetValue(entry);
						}
						if (entryLocaleUpper.Equals(upperLocale))
						{
							retValue = GetValue(entry);
							break;
						}
					}
				}
			}
			// Callers get an empty string rather than null.
			if (retValue == null)
			{
				return string.Empty;
			}
			return retValue;
		}

		private static string GetValue(MultilingualEntry entry)
		{
			if (entry is MultilingualDescEntry descEntry)
			{
				return descEntry.Value;
			}

			if (entry is MultilingualNameEntry nameEntry)
			{
				return nameEntry.Value;
			}

			// Entries other than name or description entries make the lookup throw.
			throw new NotImplementedException($"GetValue() does not support type {entry.GetType().FullName}!");
		}
	}
}
