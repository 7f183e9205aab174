/*
 * Stores a ribbon image as a Base64 string in Value and keeps a decoded BitmapImage alongside it
 * for display. A file path assigned to Value is read from disk and routed through the DisplayValue
 * setter, which stores the image bytes as Base64 and caches the bitmap. The DisplayValue getter
 * decodes Value into a bitmap lazily and caches it. GetImage converts the displayed bitmap back to
 * bytes through TryGetBytes to build a System.Drawing image.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;

using System.Drawing;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;

namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
    /// <summary>
    /// Defines ribbon control image data property.
    /// </summary>
    [OnTheFly(CustomUi.CustomUINameSpace.Ribbon)]
    public class ImageDataProperty : Property
    {
        /// <summary>
        /// Decoded bitmap for the current Value; cleared whenever Value is assigned through its
        /// setter and refilled on the next DisplayValue read.
        /// </summary>
        [NonSerialized]
        BitmapImage _displayValueCache;

        /// <summary>
        /// Initializes a new instance of <see cref="ImageDataProperty"/> class.
        /// </summary>
        public ImageDataProperty()
        {
            base.Type = PropertyType.ImageData;
            base.Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ImageData", "Image Data");
        }

        /// <inheritdoc />
        public override object Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                // Only null or strings are accepted; anything else throws before any state
                // changes.
                if((value != null) && !(value is string))
                {
                    throw new ArgumentException("value",
                        string.Format("Value shall be base64 string for image data or a string file path, though provided {0}", value.GetType()));
                }

                var imageBase64 = value?.ToString();

                // A string with a backslash is treated as a file path; if the file is missing, the
                // string is stored unchanged like any other value.
                if(!string.IsNullOrEmpty(imageBase64) && imageBase64.Contains("\\"))
                {
                    var imageFile = new FileInfo(imageBase64);
                    if(imageFile.Exists)
                    {
                        using(var inputFile = imageFile.OpenRead())
                        {
                            // The DisplayValue setter reads the bytes while the file stream is
                            // still open and replaces Value with their Base64 form.
                            DisplayValue = ImageFromStream(inputFile);
                        }

                        // Returns so the path itself is never stored.
                        return;
                    }
                }

                base.Value = value;
                // Forces the next DisplayValue read to decode the new string.
                _displayValueCache = null;
            }
        }

        /// <inheritdoc />
        [XmlIgnore]
        public override object DisplayValue
        {
            get
            {
                if(string.IsNullOrEmpty(Value?.ToString()))
                {
                    return null;
                }

                if(_displayValueCache != null)
                {
                    return _displayValueCache;
                }

                return _displayValueCache = GetBitmapImage();
            }
            set
            {
                if(value == null)
                {
                    // Goes through the Value setter, so the cache is cleared as well.
                    Value = null;
                    return;
                }

                if(!(value is BitmapImage bitmapImage))
                {
                    throw new ArgumentException("value",
                        string.Format("Support only image values here, though provided {0}", value.GetType()));
                }

                // A bitmap whose bytes cannot be obtained leaves both Value and the cache
                // unchanged.
                if(!TryGetBytes(bitmapImage, out byte[] bytes) ||
                    ((bytes == null) || !bytes.Any()))
                {
                    return;
                }

                // Writes base.Value directly, bypassing the Value setter, so the cache set on the
                // next line is not cleared.
                base.Value = Convert.ToBase64String(bytes);
                _displayValueCache = bitmapImage;
            }
        }

        /// <summary>
        /// Returns currently set image.
        /// </summary>
        /// <returns>Image instance, if displayed value can be retrieved as bitmap image.</returns>
        public System.Drawing.Image GetImage()
        {
            // For bitmaps built here the source stream is already disposed, so TryGetBytes usually
            // returns PNG-encoded bytes.
            if(TryGetBytes(DisplayValue as BitmapImage, out byte[] bytes) &&
                (bytes != null) &&
                (bytes.Length != 0))
            {
                // The returned image reads from its source stream for its whole lifetime, so the
                // stream is left open and owned by the image.
                var m = new MemoryStream(bytes);
                return System.Drawing.Image.FromStream(m);
            }

            return null;
        }

        /// <summary>
        /// Returns an instance of bitmap image of a image property value in Base64 format.
        /// </summary>
        /// <returns>Returns Base64 converted to image.
        /// Empty image is returned if the value is not set.</returns>
        protected BitmapImage GetBitmapImage()
        {
            var imageAsBase64 = Value?.ToString();
            if(string.IsNullOrEmpty(imageAsBase64))
            {
                return null;
            }

            // Invalid Base64 makes Convert.FromBase64String throw a FormatException.
            using(var stream = new MemoryStream(Convert.FromBase64String(imageAsBase64)))
            {
                return ImageFromStream(stream);
            }
        }

        static bool TryGetBytes(BitmapImage bitmapImage, out byte[] bytes)
        {
            // Callers always receive a non-null array, empty on failure.
            bytes = new byte[0];
            if(bitmapImage == null)
            {
                return false;
            }

            try
            {
                var imageStream = bitmapImage.StreamSource;
                // First choice is the original encoded bytes. A disposed MemoryStream or
                // FileStream reports CanRead as false, which skips to the PNG fallback.
                if(imageStream?.CanRead == true)
                {
                    using(var memoryStream = new MemoryStream())
                    {
                        if(imageStream.CanSeek)
                        {
                            // Rewinds, because the decoder may have left the position at the end.
                            imageStream.Seek(0, SeekOrigin.Begin);
                        }

                        imageStream.CopyTo(memoryStream);
                        bytes = memoryStream.ToArray();

                        return true;
                    }
                }
            }
            catch(Exception ex)
            {
                // A failure here is only a warning, because the PNG fallback below is still tried.
                TraceLog.Warn(ApplicationBuilderLogCategory.Default, ex);
            }

            try
            {
                using(var memoryStream = new MemoryStream())
                {
                    var encoder = new PngBitmapEncoder();
                    // Re-encodes the decoded pixels as PNG, so the bytes may differ from the
                    // original file format.
                    encoder.Frames.Add(BitmapFrame.Create(bitmapImage));

                    encoder.Save(memoryStream);
                    bytes = memoryStream.ToArray();

                    return true;
                }
            }
            catch(Exception ex)
            {
                TraceLog.Error(ApplicationBuilderLogCategory.Default, ex);
            }

            return false;
        }

        internal static BitmapImage ImageFromStream(Stream stream)
        {
            if(stream?.CanRead != true)
            {
                return null;
            }

            var bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = stream;
            // OnLoad reads the whole image during EndInit, so the caller may dispose the stream
            // right afterwards.
            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
            bitmapImage.EndInit();

            return bitmapImage;
        }
    }
}
