using DrameVel.Cof.Framework.Images;
using System.Drawing.Imaging;
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace DrameVel.Cof.FrameworkExt.UI.Converters
{
    /// <summary>
    /// Converter to convert an image name of a <see cref="System.Drawing.Image"/> inside the <see cref="SharedImageList"/> to a <see cref="BitmapImage"/> object
    /// </summary>
    public class CoSharedImageListToImageSourceConverter : IValueConverter
    {
        #region IValueConverter implementation

        /// <summary>
        /// Gets the name and converts it to a valid image
        /// </summary>
        /// <param name="value">Name of the image</param>
        /// <param name="targetType">the type of the binding target property, not used</param>
        /// <param name="parameter">converter parameter, not used</param>
        /// <param name="culture">culture of the binding, not used</param>
        /// <returns>new created <see cref="BitmapImage">BitmapImage</see> object with the data of the image inside <see cref="SharedImageList">SharedImageList</see></returns>
        public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
        {
            // Ensure that we received the right image name
            string imageName = value as string;
            // Null, non-string and empty names give a null image instead of an exception.
            if ( string.IsNullOrEmpty( imageName ) )
                return null;

            // Get the real image
            var image = SharedImageList.GetImageByName( imageName.Replace( '.', '_' ) );
            // An unknown name gives null as well, so the target just shows no image.
            if ( image == null )
                return null;

            var imageSrc = new BitmapImage();

            // Convert the real image to an image source
            using ( MemoryStream stream = new MemoryStream() )
            {
                // PNG keeps transparency, and the rewind is needed because Save leaves the
                // position at the end.
                image.Save( stream, ImageFormat.Png );
                stream.Position = 0;

                imageSrc.BeginInit();
                // OnLoad decodes the image fully during EndInit; without it, the disposal of the
                // stream at the end of the using block would leave the image with nothing to read.
                imageSrc.CacheOption = BitmapCacheOption.OnLoad;
                imageSrc.UriSource = null;
                imageSrc.StreamSource = stream;
                imageSrc.EndInit();
            }

            return imageSrc;
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        /// <param name="value">image</param>
        /// <param name="targetType">the type of the binding target property, not used</param>
        /// <param name="parameter">converter parameter, not used</param>
        /// <param name="culture">culture of the binding, not used</param>
        /// <returns>throws an exception</returns>
        /// <exception cref="NotImplementedException">Operation not implemented</exception>
        public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
