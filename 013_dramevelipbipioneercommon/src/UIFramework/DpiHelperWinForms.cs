using System;

namespace dramevel.ip.bi.pioneer.common.UIFramework
{
    /// <summary>
    /// Provides some utilities for WinForms. This class might become unnecessary once our plugin is DPI-aware 
    /// and we can work in native resolutions.
    /// </summary>
    public class DpiHelperWinForms
    {
        /// <summary>
        /// Gets the windows scale factor. E.g. returns 1.25 on high-DPI systems with 125% font scaling.
        /// </summary>
        public static float GetWindowsScaleFactor()
        {
            // 96 DPI is 100% scaling, so 120 DPI gives 1.25.
            return DpiHelperWinForms.GetDpiX() / 96;
        }

        /// <summary>
        /// Gets the horizontal DPI.
        /// </summary>
        public static float GetDpiX()
        {
            float dpi = 0;

            // A Graphics for the zero handle reports the screen's DPI; it is disposed right after
            // reading.
            using(System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                dpi = graphics.DpiX;
            }

            return dpi;
        }

        /// <summary>
        /// Gets the vertical DPI.
        /// </summary>
        public static float GetDpiY()
        {
            float dpi = 0;

            using(System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                dpi = graphics.DpiY;
            }

            return dpi;
        }

        /// <summary>
        /// Adjusts the size to Windows' scale factor.
        /// </summary>
        /// <param name="iSize">The size.</param>
        public static System.Drawing.Size GetSize(System.Drawing.Size iSize)
        {
            float factor = GetWindowsScaleFactor();
            float width = iSize.Width * factor;
            float height = iSize.Height * factor;
            
            // The cast truncates, e.g. a width of 15 at 1.25 gives 18.75, which becomes 18.
            return new System.Drawing.Size((int)width, (int)height);
        }

        /// <summary>
        /// Resizes the images.
        /// </summary>
        /// <param name="iImage">The image.</param>
        public static System.Drawing.Image ResizeImage(System.Drawing.Image iImage)
        {
            // The caller owns both the source image and the returned bitmap, and must dispose
            // them.
            float factor = GetWindowsScaleFactor();
            int width = (int)(iImage.Width * factor);
            int height = (int)(iImage.Height * factor);
            System.Drawing.Image lNewImage = new System.Drawing.Bitmap(width, height);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(lNewImage))
            {
                // Nearest-neighbour scaling with half pixel offset keeps icon edges sharp instead
                // of blurring them.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                // The cast throws if the image is not a Bitmap, for example a Metafile.
                g.DrawImage((System.Drawing.Bitmap)iImage, new System.Drawing.Rectangle(0, 0, width, height));
            }

            return lNewImage;
        }
    }
}
