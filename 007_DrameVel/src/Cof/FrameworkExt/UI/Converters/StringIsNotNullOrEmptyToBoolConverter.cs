using System;
using System.Windows.Data;

namespace DrameVel.Cof.FrameworkExt.UI.Converters
{
    /// <summary>
    /// Converter to convert a string value to a bool value telling whether the <see cref="System.String"/>-Value is not null or empty.
    /// </summary>
    [ValueConversion( typeof( string ), typeof( bool ) )]
    public class StringIsNotNullOrEmptyToBoolConverter : IValueConverter
    {
        #region IValueConverter member

        /// <summary>
        /// Returns true if the value is a <see cref="System.String"/> which is not null or empty.
        /// </summary>
        /// <param name="iValue">Value to convert</param>
        /// <param name="iTargetType">the type of the binding target property</param>
        /// <param name="parameter">converter parameter, not used</param>
        /// <param name="iCulture">culture of the binding, not used</param>
        /// <returns>true if the value is a non-empty string, false otherwise</returns>
        public object Convert( object iValue, Type iTargetType, object parameter, System.Globalization.CultureInfo iCulture )
        {
            // Any non-string value, such as a number, counts as empty and gives false.
            // Whitespace-only text counts as non-empty.
            return !string.IsNullOrEmpty( iValue as string );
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
