using System;
using System.Windows.Data;

namespace DrameVel.Cof.FrameworkExt.UI.Converters
{
    /// <summary>
    /// A converter to clone an object array
    /// </summary>
    [ValueConversion(typeof(object[]), typeof(object[]))]
    public class ObjectArrayToObjectArrayMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts a object array by cloning it
        /// </summary>
        /// <param name="iValues">The input values to be cloned.</param>
        /// <param name="iTargetType">Is not relevant.</param>
        /// <param name="iParameter">Is not relevant.</param>
        /// <param name="iCulture">Is not relevant.</param>
        /// <returns>A clone of the input values, in fact a <see cref="Array.Clone()">shallow copy</see> as an object array</returns>
        public object Convert( object[] iValues, Type iTargetType, object iParameter, System.Globalization.CultureInfo iCulture )
        {
            // WPF may reuse the values array after Convert returns, so a shallow copy is handed
            // out; the elements themselves are shared. A null array throws.
            return iValues.Clone();
        }

        /// <summary>
        /// Converts back an object by returning it as an object array.
        /// </summary>
        /// <param name="iValues">The backward input values to be returned as an array.</param>
        /// <param name="iTargetType">Is not relevant.</param>
        /// <param name="iParameter">Is not relevant.</param>
        /// <param name="iCulture">Is not relevant.</param>
        /// <returns>The backward input values returned as object array.</returns>
        public object[] ConvertBack( object iValues, Type[] iTargetType, object iParameter, System.Globalization.CultureInfo iCulture )
        {
            // Any value that is not an object array, null included, gives null.
            return iValues as object[];
        }
    }
}
