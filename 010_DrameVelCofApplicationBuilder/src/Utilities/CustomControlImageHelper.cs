using System.Drawing;

namespace DrameVel.Cof.ApplicationBuilder.Utilities
{
    /// <summary>
    /// Contains helper functions to load images.
    /// </summary>
    internal static class CustomControlImageHelper
    {
        /// <summary>
        /// Retrieves an image from disk.
        /// </summary>
        /// <param name="imageName"> </param>
        /// <returns> an image </returns>
        public static Image GetCustomImage(string imageName)
        {
            // Returns null for a blank name, an unset default profile path or a missing file. The
            // images folder sits beside the default profile file.
            Image image = null;

            if (string.IsNullOrWhiteSpace(imageName)) return null;

            if(!string.IsNullOrWhiteSpace(ProfileManager.DefaultProfilePath))
            {
                var imageFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ProfileManager.DefaultProfilePath), Globals.Instance.ImageDirectory, imageName);
                if (System.IO.File.Exists(imageFile))
                {
                    // The Bitmap keeps the file open until it is disposed, and disposing it is
                    // left to the caller.
                    image = new Bitmap(imageFile);
                }

            }
            return image;
        }
    }
}
