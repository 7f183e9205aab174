using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DrameVel.Cof.FrameworkExt.UI.Converters
{
    /// <summary>
    /// Converter to convert a <see cref="System.Drawing.Bitmap"/> object to a <see cref="System.Windows.Media.ImageSource"/> object
    /// </summary>
    [ValueConversion( typeof( System.Drawing.Bitmap ), typeof( ImageSource ) )]
    public class BitmapToImageSourceConverter : IValueConverter
    {
        #region IValueConverter implementation

        /// <summary>
        /// Converts the bitmap into a <see cref="BitmapImage"/>. Throws an exception if the value is not a bitmap.
        /// </summary>
        /// <param name="iValue"><see cref="System.Drawing.Bitmap"/> object to convert</param>
        /// <param name="targetType">the type of the binding target property, not used</param>
        /// <param name="parameter">converter parameter, not used</param>
        /// <param name="culture">culture of the binding, not used</param>
        /// <returns>new created <see cref="BitmapImage"/> object with the data of the parameter</returns>
        /// <exception cref="ArgumentException"><paramref name="iValue"/> is not a <see cref="System.Drawing.Bitmap"/></exception>
        public object Convert( object iValue, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // The cast result is only dereferenced after the type check below, so a non-bitmap
            // value never reaches Save.
            var bitmap = iValue as System.Drawing.Bitmap;

            if ( !( iValue is System.Drawing.Bitmap ) )
                throw new ArgumentException( "Parameter value is not of type Bitmap", nameof( iValue ) );

            // The stream is left open on purpose: without an OnLoad cache option the image may
            // read from StreamSource after EndInit, so it has to stay usable.
            var stream = new System.IO.MemoryStream();
            // BMP keeps every pixel exactly; the image is re-decoded from these bytes instead of
            // sharing the GDI+ bitmap.
            bitmap.Save( stream, System.Drawing.Imaging.ImageFormat.Bmp );

            var retVal = new BitmapImage();
            retVal.BeginInit();

            // Save leaves the position at the end, and the decoder reads from the current
            // position, so the rewind is needed or the stream looks empty.
            stream.Seek( 0, System.IO.SeekOrigin.Begin );
            retVal.StreamSource = stream;
            retVal.EndInit();

            return retVal;
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        /// <param name="iValue"><see cref="ImageSource"/> object to convert</param>
        /// <param name="targetType">the type of the binding target property, not used</param>
        /// <param name="parameter">converter parameter, not used</param>
        /// <param name="culture">culture of the binding, not used</param>
        /// <returns>nothing
        /// </returns>
        /// <exception cref="NotImplementedException">Operation not implemented</exception>
        public object ConvertBack( object iValue, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // Only one-way bindings are supported; a TwoWay binding throws here.
            throw new NotImplementedException();
        }

        #endregion
    }
}
