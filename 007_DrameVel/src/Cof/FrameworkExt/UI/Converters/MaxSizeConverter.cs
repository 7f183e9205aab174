using System;
using System.Windows.Data;

namespace DrameVel.Cof.FrameworkExt.UI.Converters
{
    /// <summary>
    /// A converter to subtract two values if they are both passed as an array. Otherwise raise an exception
    /// </summary>
    [ValueConversion(typeof(double), typeof(double))]
    public class MaxSizeConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members
        /// <summary>
        /// Subtracts the second value from the first one.
        /// </summary>
        /// <param name="values">values to subtract</param>
        /// <param name="targetType">the type of the binding target property, not used</param>
        /// <param name="parameter">converter parameter, not used</param>
        /// <param name="culture">culture of the binding, not used</param>
        /// <returns>substraction</returns>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="values"/> is null or empty.</exception>
        /// <exception cref="ArgumentException">Thrown when <paramref name="values"/> is not of size 2 or doesn't only contains doubles.</exception>
        public object Convert( object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // Null and empty share ArgumentNullException; any other count except 2 gives
            // ArgumentException.
            if ( values == null || values.Length == 0 )
            {
                throw new ArgumentNullException( nameof( values ) );
            }

            if ( values.Length != 2 )
            {
                throw new ArgumentException( "MaxSizeConverter expects 2 parameters." );
            }

            double value1, value2;
            // Both entries must be boxed doubles; an int, a string or UnsetValue from an
            // unresolved binding throws instead of being converted.
            if ( values[ 0 ] is double r1 && values[ 1 ] is double r2 )
            {
                value1 = r1;
                value2 = r2;
            }
            else
            {
                throw new ArgumentException( "Given parameters must be of type double" );
            }

            // The result can be negative, for example 100.0 - 120.0 = -20.0, and it is not
            // clamped.
            return value1 - value2;
        }

        /// <summary>
        /// We don't need a converter in this case
        /// </summary>
        /// <param name="values">values to subtract</param>
        /// <param name="targetType">the type of the binding target property, not used</param>
        /// <param name="parameter">converter parameter, not used</param>
        /// <param name="culture">culture of the binding, not used</param>
        /// <returns>nothing</returns>
        /// <exception cref="NotImplementedException">Operation not implemented</exception>
        public object[] ConvertBack( object values, Type[] targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // Only one-way bindings are supported; a TwoWay binding throws here.
            throw new NotImplementedException();
        }

        #endregion
    }
}
