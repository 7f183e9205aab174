using System;
using System.Windows.Data;

namespace DrameVel.Cof.FrameworkExt.UI.Converters
{
    /// <summary>
    /// Converter to convert a bool value to a string based on the parameter.
    /// </summary>
    [ValueConversion( typeof( bool ), typeof( string ) )]
    public class BoolToStringConverter : IValueConverter
    {
        #region IValueConverter member

        /// <summary>
        /// Checks the parameter for correct values. Throws exception when parameter values are invalid
        /// </summary>
        /// <param name="iValue">Value to convert</param>
        /// <param name="iTargetType">the type of the binding target property, not used</param>
        /// <param name="iParameter">converter parameter, BooltoStringResults</param>
        /// <param name="iCulture">culture of the binding, not used</param>
        /// <returns>found resource, depends on the combination of the parameters</returns>
        /// <exception cref="ArgumentException">Thrown in case of invalid <paramref name="iValue"/> or <paramref name="iParameter"/>.</exception>
        public object Convert( object iValue, Type iTargetType, object iParameter, System.Globalization.CultureInfo iCulture )
        {
            // The parameter must be a BooltoStringResults instance; a string from XAML markup
            // gives null here.
            BooltoStringResults bulbStringRes = iParameter as BooltoStringResults;

            if ( iValue is bool )
            {
                // For a bool value a missing results object is an error, while the non-bool path
                // below can still work without throwing.
                if ( bulbStringRes == null )
                    throw new ArgumentException( $"\"{nameof( iParameter )}\" is not of the type \"{nameof( BooltoStringResults )}\"" );

                var value = ( bool )iValue;
                if ( value == true )
                    return bulbStringRes.TrueValue;
                else return bulbStringRes.FalseValue;
            }

            // A non-bool value such as null or UnsetValue yields FalseValue whenever results were
            // supplied, so an unresolved binding shows the false text instead of throwing.
            if ( bulbStringRes != null )
                return bulbStringRes.FalseValue;

            // The only way to reach this line is a non-bool value with no results object.
            throw new ArgumentException( $"\"{nameof( iValue )}\" is not bool" );
        }

        /// <summary>
        /// TwoWay binding isn't supported, throws <see cref="NotImplementedException"/>.
        /// </summary>
        /// <param name="value">string to convert back</param>
        /// <param name="targetType">the type of the binding target property</param>
        /// <param name="parameter">converter parameter, not used</param>
        /// <param name="culture">culture of the binding, not used</param>
        /// <returns>Operation not implemented</returns>
        /// <exception cref="NotImplementedException">Operation not implemented</exception>
        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            throw new NotImplementedException();
        }

        #endregion
    }

    /// <summary>
    /// Passing by two parameters of type string: <see cref="TrueValue"/> and <see cref="FalseValue"/>. These are then used as return values.
    /// </summary>
    public class BooltoStringResults
    {
        /// <summary>
        /// Property for the resp value
        /// </summary>
        public string TrueValue { get; set; }

        /// <summary>
        /// Property for the resp value
        /// </summary>
        public string FalseValue { get; set; }

        /// <summary>
        /// constructor for the class
        /// </summary>
        /// <param name="trueValue">new value of true</param>
        /// <param name="falseValue">new value of false</param>
        public BooltoStringResults( string trueValue, string falseValue )
        {
            // Either value may be null; the converter returns it unchanged as the display text.
            TrueValue = trueValue;
            FalseValue = falseValue;
        }
    }
}
