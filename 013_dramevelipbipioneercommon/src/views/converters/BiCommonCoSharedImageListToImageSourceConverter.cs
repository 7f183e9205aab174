/*
 * Converts an image name from a WPF binding into a BitmapImage taken from the shared image list.
 * When the bound name is null or empty, the converter parameter is used as the name. Dots in the
 * name become underscores before lookup, and converting back always yields null.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.IO;
using System.Drawing.Imaging;
using dramevel.ip.bi.pioneer.common.Images;

namespace dramevel.ip.bi.pioneer.common.views.converters
{
    public class BiCommonCoSharedImageListToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string imageName = value as string;
            string defaultImageName = parameter as string;

            if (string.IsNullOrEmpty(imageName))
            { // if there is no value (no dataContext) then take the default image
                if (string.IsNullOrEmpty(defaultImageName))
                {
                    return null;
                }
                imageName = defaultImageName;
            }

            // is there an image size in the parameter?
            CoSharedImageList.ImageSizesEnum imageSize;
            System.Drawing.Image image;
            // The same parameter is also tried as a size: if it parses as an ImageSizesEnum value,
            // the lookup uses that size. That string then also serves as the fallback name when
            // the bound value is empty.
            if (Enum.TryParse<CoSharedImageList.ImageSizesEnum>(parameter as string, out imageSize))
            {
                image = CoSharedImageList.GetImageByName(imageName.Replace('.', '_'), imageSize);
            }
            else
            {
                image = CoSharedImageList.GetImageByName(imageName.Replace('.', '_'));
            }

            if (image == null)
            {
                return null;
            }

            var bitmap = new BitmapImage();
            using (var memo = new MemoryStream())
            {
                // The image is encoded to PNG in memory. OnLoad caching makes EndInit read the
                // whole stream, so the bitmap stays usable after the using block disposes the
                // stream.
                image.Save(memo, ImageFormat.Png);
                memo.Position = 0;
                bitmap.BeginInit();
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.UriSource = null;
                bitmap.StreamSource = memo;
                bitmap.EndInit();
            }
            return bitmap;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
