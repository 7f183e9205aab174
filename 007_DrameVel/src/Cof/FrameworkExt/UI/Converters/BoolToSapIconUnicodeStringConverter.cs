using System;
using System.Windows.Data;

namespace DrameVel.Cof.FrameworkExt.UI.Converters
{
    /// <summary>
    /// Converter to convert a bool value to a Sap icon unicode string based on the parameter value.
    /// </summary>
    [ValueConversion( typeof( bool ), typeof( string ) )]
    public class BoolToSapIconUnicodeStringConverter : IValueConverter
    {
        #region IValueConverter member

        /// <summary>
        /// Checks the parameter for correct values. Throws exception when parameter values are invalid
        /// </summary>
        /// <param name="iValue">Value to convert</param>
        /// <param name="iTargetType">the type of the binding target property, not used</param>
        /// <param name="iParameter">converter parameter, the usage of the bool value as string</param>
        /// <param name="iCulture">culture of the binding, not used</param>
        /// <returns>found resource, depends on the combination of the parameters</returns>
        /// <exception cref="ArgumentException">Thrown in case of invalid <paramref name="iValue"/> or <paramref name="iParameter"/>.</exception>
        public object Convert( object iValue, Type iTargetType, object iParameter, System.Globalization.CultureInfo iCulture )
        {
            // Unlike the brush converter, these exceptions carry no parameter name, only a
            // message.
            if ( iValue is bool )
            {
                string usageForBool = iParameter as string;
                if ( string.IsNullOrEmpty( usageForBool ) )
                    throw new ArgumentException( $"\"{nameof( iParameter )}\" is missing or not string" );

                var value = ( bool )iValue;
                // "WorkStatusContextInfo" is the only supported usage and must match exactly, case
                // included. A new usage needs a new branch here.
                if ( usageForBool == "WorkStatusContextInfo" )
                {
                    // The returned strings are private-use code points, so they only show as icons
                    // in a font that defines those glyphs.
                    if ( value == true )
                        return "\uE05B";
                    else
                        return "\uE094";
                }
                else
                    throw new ArgumentException( $"\"{nameof( iParameter )}\" value is unknown. Please extend {nameof( BoolToSapIconUnicodeStringConverter )} to support the parameter." );
            }
            else
                throw new ArgumentException( $"\"{nameof( iValue )}\" is not bool" );
        }

        /// <summary>
        /// TwoWay binding isn't supported, throws <see cref="NotImplementedException"/>.
        /// </summary>
        /// <param name="value">iconfont string</param>
        /// <param name="targetType">the type of the binding target property</param>
        /// <param name="parameter">converter parameter, not used</param>
        /// <param name="culture">culture of the binding, not used</param>
        /// <returns>Operation not implemented</returns>
        /// <exception cref="NotImplementedException">Operation not implemented</exception>
        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // Only one-way bindings are supported; a TwoWay binding throws here.
            throw new NotImplementedException();
        }

        #endregion
    }
}
