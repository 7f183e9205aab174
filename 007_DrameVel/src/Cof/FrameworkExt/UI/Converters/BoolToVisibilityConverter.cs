using System;
using System.Windows;
using System.Windows.Data;
using DrameVel.Cof.FrameworkExt.Extensions;

namespace DrameVel.Cof.FrameworkExt.UI.Converters
{
    /// <summary>
    /// Converts a Boolean value or Boolean in form of string to a Visibility enumeration and back
    /// </summary>
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BoolToVisibilityConverter : IValueConverter
    {
        #region Converter Parameters

        /// <summary>
        /// An optional parameter that states the a negation of the result will be done.
        /// Can be used to invert the direction of the binding.
        /// </summary>
        public const string Negated = "negated";

        /// <summary>
        /// Choose whether hidden or collapsed should be used for hiding. Default is collapsed
        /// </summary>
        public bool PreferHidden { get; set; }

        #endregion

        #region IValueConverter Members
        /// <summary>
        /// Converts from a Boolean to a Visibility
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <param name="targetType">The type of the target property, as a type reference</param>
        /// <param name="parameter">Optional parameters</param>
        /// <param name="cultureInfo">The culture info to be used</param>
        /// <returns>true = Visibility.Visible, false = Visibility.Collapsed</returns>
        /// <exception cref="ArgumentNullException"><paramref name="value" /> is not allowed to be null.</exception>
        /// <exception cref="ArgumentException"><paramref name="value"/> must be of type (or can be converted to) bool and <paramref name="parameter"/> must be null or the negated.</exception>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo cultureInfo)
        {
            // Null is rejected up front rather than treated as false, so a binding to a null
            // source throws.
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            // make sure we have a valid flag for the parameter
            bool negate = CheckNegation(parameter);

            // The parameter is validated before the type switch, so a bad parameter throws even
            // for a valid value.
            switch (value)
            {
                case bool flag:
                    {
                        bool result = flag;
                        // if the caller requested that we negate then negate
                        if (negate)
                        {
                            result = !result;
                        }

                        // The negation flips only the visible decision; PreferHidden then picks
                        // between Hidden, which keeps its layout space, and Collapsed.
                        return result ? Visibility.Visible : (PreferHidden ? Visibility.Hidden : Visibility.Collapsed);
                    }

                // ToBool is an extension defined outside these files, so the strings it accepts
                // are set there. The recursive call takes the bool branch, so negation and
                // PreferHidden apply only once.
                case string str:
                    {
                        bool newValue = str.ToBool();
                        return Convert(newValue, targetType, parameter, cultureInfo);
                    }

                default:
                    throw new ArgumentException($"'{nameof(value)}' must be of type (or can be converted to) bool", nameof(value));
            }
        }

        /// <summary>
        /// Converts from a Visibility to a Boolean
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <param name="targetType">The type of the target property, as a type reference</param>
        /// <param name="parameter">Optional parameters</param>
        /// <param name="cultureInfo">The culture info to be used</param>
        /// <returns>true = Visibility.Visible, false otherwise.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="value" /> is not allowed to be null.</exception>
        /// <exception cref="ArgumentException"><paramref name="value"/> must be of type Visibility and <paramref name="parameter"/> must be null or negated.</exception>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo cultureInfo)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            if (value is Visibility visibility)
            {
                // make sure we have a valid flag for the parameter
                bool negate = CheckNegation(parameter);

                // Both Hidden and Collapsed map back to false, so a round trip from false through
                // Hidden returns false.
                bool result = visibility == Visibility.Visible;

                // if the caller requested that we negate then negate
                if (negate)
                {
                    result = !result;
                }

                return result;
            }
            else
            {
                throw new ArgumentException($"'{nameof(value)}' must be of type Visibility", nameof(value));
            }
        }

        /// <summary>
        /// Check if the parameter is either null or Negated and if yes, makes sure it is negated.
        /// </summary>
        /// <param name="parameter">an optional parameter</param>
        /// <returns>if the result has to be negated</returns>
        private static bool CheckNegation(object parameter)
        {
            switch (parameter)
            {
                case null:
                    return false;
                // "negated", " Negated " and "NEGATED" all match, because the parameter is trimmed
                // and lower-cased first.
                case string parameterString when parameterString.Trim().ToLowerInvariant() == Negated:
                    return true;
                default:
                    // Any other parameter, including an empty string or a non-string, throws
                    // instead of being ignored.
                    throw new ArgumentException($"'{nameof(parameter)}' must be null or negated");
            }
        }

        #endregion
    }
}
