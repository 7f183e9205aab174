using System;
using System.Windows.Data;

namespace DrameVel.Cof.FrameworkExt.UI.Converters
{
    /// <summary>
    /// Converter to convert a string value to a bool value telling whether the <see cref="System.String"/>-Value is null or empty.
    /// </summary>
    [ValueConversion( typeof( string ), typeof( bool ) )]
    public class StringIsNullOrEmptyToBoolConverter : IValueConverter
    {
        #region IValueConverter member

        /// <summary>
        /// Returns true if the value is not a <see cref="System.String"/> or is null or empty.
        /// </summary>
        /// <param name="iValue">Value to convert</param>
        /// <param name="iTargetType">the type of the binding target property</param>
        /// <param name="parameter">converter parameter, not used</param>
        /// <param name="iCulture">culture of the binding, not used</param>
        /// <returns>true if the value is not a non-empty string, false otherwise</returns>
        public object Convert( object iValue, Type iTargetType, object parameter, System.Globalization.CultureInfo iCulture )
        {
            // The exact inverse of StringIsNotNullOrEmptyToBoolConverter: a non-string value gives
            // true, and " " gives false.
            return string.IsNullOrEmpty( iValue as string );
        }

        /// <summary>
        /// TwoWay binding isn't supported, throws <see cref="NotImplementedException"/>.
        /// </summary>
        /// <param name="iValue">bool value to convert back</param>
        /// <param name="iTargetType">the type of the binding target property</param>
        /// <param name="iParameter">converter parameter, not used</param>
        /// <param name="culture">culture of the binding, not used</param>
        /// <returns>Operation not implemented</returns>
        /// <exception cref="NotImplementedException">Operation not implemented</exception>
        public object ConvertBack( object iValue, Type iTargetType, object iParameter, System.Globalization.CultureInfo culture )
        {
            // Only one-way bindings are supported; a TwoWay binding throws here.
            throw new NotImplementedException();
        }
        #endregion
    }
}
