/*
 * Multi-binding converter for a profile: it expects the profile view model, a second profile view
 * model and a format string, in that order. With "IsUserDefault" as the string it returns whether
 * the profile is the user's default (a bool); otherwise it returns a bold or normal font weight
 * depending on whether the profile is a default profile.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.ViewModel;

namespace DrameVel.Cof.ApplicationBuilder.View.Converters
{
    internal class DefaultProfileConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Fewer than three bound values is treated as a binding setup error, not as missing
            // data, so it throws instead of returning a fallback.
            if(values == null || values.Length < 3)
            {
                throw new ArgumentException("3 paramaters are required for the DefaultProfileConverter");
            }

            var profileViewModel = values[0] as ProfileViewModel;
            var availableDefaultProfileViewModel = values[1] as ProfileViewModel;
            var textFormatParameter = values[2] as string;

            // The second value is only checked for null and never used after this; if either view
            // model is missing the converter returns false, even when the target expects a font
            // weight.
            if(availableDefaultProfileViewModel == null ||
               profileViewModel == null)
            {
                return false;
            }

            bool isAvailableDefaultProfile = ProfileManager.IsDefaultProfile(profileViewModel.Profile);
            bool isUserDefaultProfile = ProfileManager.IsDefaultUserProfile(profileViewModel.Profile);

            // The string is compared exactly, so any other value, including null, falls through to
            // the font-weight result.
            if(textFormatParameter == "IsUserDefault")
            {
                return isUserDefaultProfile;
            }

            //default value
            return isAvailableDefaultProfile ? FontWeights.Bold : FontWeights.Normal;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Returning null makes the converter one-way; the bound profiles are never updated
            // from the target.
            return null;
        }
    }
}
