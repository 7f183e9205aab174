/*
 * Turns a version category enum value into a localized label for WPF bindings. Each category is
 * looked up under its own text key, with an English fallback, and the Undefined category reads as
 * "All".
 */
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;
using System;
using System.Windows.Data;

namespace dramevel.ip.bi.pioneer.controls.Views.Converters
{
	[ValueConversion(typeof(CrModelCategories), typeof(string))]
	public class SacVersionCategoryToStringConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter,
				System.Globalization.CultureInfo culture)
		{
			// A null value throws, whereas a value that is not a category yields an empty string.
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			if (!(value is CrModelCategories))
			{
				return string.Empty;
			}

			CrModelCategories lCrModelCategory = (CrModelCategories)value;
			switch (lCrModelCategory)
			{
				case CrModelCategories.Undefined:
					return CoLanguageOptions.GetLocalizedText("lbl.Sac.Versions.Cat.All", "All");
				case CrModelCategories.Actuals:
					return CoLanguageOptions.GetLocalizedText("lbl.Sac.Versions.Cat.Actuals", "Actuals");
				case CrModelCategories.Planning:
					return CoLanguageOptions.GetLocalizedText("lbl.Sac.Versions.Cat.Planning", "Planning");
				case CrModelCategories.Budget:
					return CoLanguageOptions.GetLocalizedText("lbl.Sac.Versions.Cat.Budget", "Budget");
				case CrModelCategories.Forecast:
					return CoLanguageOptions.GetLocalizedText("lbl.Sac.Versions.Cat.Forecast", "Forecast");
				case CrModelCategories.RollingForecast:
					return CoLanguageOptions.GetLocalizedText("lbl.Sac.Versions.Cat.RolForecast", "Rolling Forecast");
				// Any enum value not listed above also shows as an empty label.
				default:
					return string.Empty;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter,
				System.Globalization.CultureInfo culture)
		{
			// One-way only: converting a label back into a category is not supported and always
			// throws.
			throw new System.NotSupportedException();
		}
	}
}
