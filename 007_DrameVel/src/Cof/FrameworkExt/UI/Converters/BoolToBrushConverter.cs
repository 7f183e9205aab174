using System;
using System.Windows.Data;
using System.Windows.Media;

namespace DrameVel.Cof.FrameworkExt.UI.Converters
{
    /// <summary>
    /// Converter to convert a bool value to a brush based on the parameter.
    /// </summary>
    [ValueConversion( typeof( bool ), typeof( Brush ) )]
    public class BoolToBrushConverter : IValueConverter
    {
        #region IValueConverter member

        /// <summary>
        /// Checks the parameter for correct values. Throws exception when parameter values are invalid
        /// </summary>
        /// <param name="iValue">Value to convert</param>
        /// <param name="iTargetType">the type of the binding target property</param>
        /// <param name="iParameter">converter parameter, the coloring mode as string</param>
        /// <param name="iCulture">culture of the binding, not used</param>
        /// <returns>found resource, depends on the combination of the parameters</returns>
        /// <exception cref="ArgumentException">Thrown in case of invalid <paramref name="iValue"/> or <paramref name="iParameter"/>.</exception>
        public object Convert( object iValue, Type iTargetType, object iParameter, System.Globalization.CultureInfo iCulture )
        {
            // Null and every non-bool value fall through to the exception at the end, so a binding
            // that is not yet resolved throws rather than returning a default brush.
            if ( iValue is bool )
            {
                string bulbColoringMode = iParameter as string;
                if ( string.IsNullOrEmpty( bulbColoringMode ) )
                    throw new ArgumentException( $"\"{nameof( iParameter )}\" is missing or not string", nameof( iParameter ) );

                var value = ( bool )iValue;
                // The comparison is ordinal and case sensitive; "WorkStatusContextInfo" is the
                // only mode known, and any other text throws below.
                if ( "WorkStatusContextInfo" == bulbColoringMode )
                {
                    // In this mode false maps to DarkRed and true to Green. The frozen shared
                    // Brushes instances are returned, so callers must not change them.
                    if ( !value )
                        return Brushes.DarkRed;
                    return Brushes.Green;
                }
                else
                    throw new ArgumentException( $"\"{nameof( iParameter )}\" value is unknown", nameof( iParameter ) ); 
            }
            throw new ArgumentException( $"\"{nameof( iValue )}\" is not bool", nameof( iValue ) );
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        /// <param name="value">value to convert back</param>
        /// <param name="targetType">the type of the binding target property</param>
        /// <param name="parameter">converter parameter, not used</param>
        /// <param name="culture">culture of the binding, not used</param>
        /// <returns>nothing</returns>
        /// <exception cref="NotImplementedException">Operation not implemented</exception>
        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // Only one-way bindings are supported; a TwoWay binding throws here.
            throw new NotImplementedException();
        }

        #endregion
    }
}
