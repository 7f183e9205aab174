using System;
using System.Windows.Data;

namespace DrameVel.Cof.FrameworkExt.UI.Converters
{
    /// <summary>
    /// Converter to convert a string value to a bool value based on Format strings of the <see cref="System.String">System.String</see>-Value.
    /// </summary>
    [ValueConversion( typeof( string ), typeof( bool ) )]
    public class StringToBoolConverter : IValueConverter
    {
        #region IValueConverter member

        /// <summary>
        /// Converts a string value based on Format strings of the <see cref="System.String">System.String</see> value.
        /// </summary>
        /// <param name="iValue">Value to convert</param>
        /// <param name="iTargetType">the type of the binding target property</param>
        /// <param name="iParameter">converter parameter, not used</param>
        /// <param name="iCulture">culture of the binding, not used</param>
        /// <returns>found resource, depends on the combination of the parameters</returns>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="iValue"/> is null.</exception>
        /// <exception cref="ArgumentException">Thrown when <paramref name="iValue"/> is not a string or not a valid boolean.</exception>
        public object Convert( object iValue, Type iTargetType, object iParameter, System.Globalization.CultureInfo iCulture )
        {
            if ( iValue == null )
            {
                throw new ArgumentNullException( nameof( iValue ), $"\"{nameof( iValue )}\" is null" );
            }

            // A bool passes through unchanged, so the converter also accepts sources that are
            // already bool.
            if ( iValue is bool )
            {
                return ( bool )iValue;
            }

            string value = iValue as string;
            // This catches both non-string values and the empty string, since the cast gives null
            // for non-strings.
            if ( string.IsNullOrEmpty( iValue as string ) )
            {
                throw new ArgumentException( $"\"{nameof( iValue )}\" is not string or empty", nameof( iValue ) );
            }

            // TryParse accepts "true" or "false" in any case, with surrounding whitespace; "1",
            // "yes" and similar text throw below.
            if ( bool.TryParse( value, out var parsedValue ) )
            {
                return parsedValue;
            }

            throw new ArgumentException( $"\"{nameof( iValue )}\" is not \"True\" or \"False\" and can't get converted.", nameof( iValue ) );
        }

        /// <summary>
        /// Converts a bool value back to a <see cref="string">string</see> value based on Format strings of the <see cref="System.String">System.String</see> value.
        /// </summary>
        /// <param name="iValue">Value to convert</param>
        /// <param name="iTargetType">the type of the binding target property</param>
        /// <param name="iParameter">converter parameter, not used</param>
        /// <param name="iCulture">culture of the binding, not used</param>
        /// <returns>found resource, depends on the combination of the parameters</returns>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="iValue"/> is null.</exception>
        /// <exception cref="ArgumentException">Thrown when <paramref name="iValue"/> is not a bool.</exception>
        public object ConvertBack( object iValue, Type iTargetType, object iParameter, System.Globalization.CultureInfo iCulture )
        {
            if ( iValue == null )
            {
                throw new ArgumentNullException( nameof( iValue ), $"\"{nameof( iValue )}\" is null" );
            }

            if ( !( iValue is bool ) )
            {
                throw new ArgumentException( $"\"{nameof( iValue )}\" is not bool", nameof( iValue ) );
            }

            // The result is "True" or "False", which Convert parses back to the same value.
            return ( ( bool )iValue ).ToString();
        }
        #endregion
    }
}
