/*
 * Maps an image to a MIME type. It first looks up a lazily built table of the installed decoders,
 * keyed by format GUID. Otherwise it builds "image/" plus the lowercased format name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace DrameVel.Cof.ApplicationBuilder.Utilities
{
    internal static class ContentTypeHelper
    {
        private static Dictionary<Guid, string> _mimeTypeInfo;
        internal static Dictionary<Guid, string> MimeTypeInfo
        {
            get
            {
                return _mimeTypeInfo ?? (_mimeTypeInfo =ImageCodecInfo.GetImageDecoders().ToDictionary(c => c.FormatID, c => c.MimeType));
            }
        }

        /// <summary>
        /// Retrieves the MIME type for an image
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static string GetImageMimeType(Image image)
        {
            string mimeType;
            if (MimeTypeInfo.TryGetValue(image.RawFormat.Guid, out mimeType))
                return mimeType;

            string extension = image.RawFormat.ToString().ToLower();
            // An "Icon" format name becomes "image/x-icon" instead of "image/icon".
            if ("icon".Equals(extension))
                extension = "x-icon";
            
            return "image/" + extension;
        }
    }
}
