using System.Drawing;

namespace DrameVel.Cof.ApplicationBuilder.View.Converters
{
    /// <summary>
    /// Converts inches to pixel and vice versa.
    /// </summary>
    public static class PixelToInchesConverter
    {
        /// <summary>
        /// Converts inches to pixel.
        /// </summary>
        /// <param name="unitX">inches for x coordinate.</param>
        /// <param name="unitY">inches for y coordinate.</param>
        /// <returns>new size.</returns>
        public static (int pixelX, int pixelY) ConvertInchesToPixel(double unitX, double unitY)
        {
            // A zero window handle gives a Graphics for the whole screen, so the result follows
            // the primary display's DPI.
            using (var graphic = Graphics.FromHwnd(System.IntPtr.Zero))
            {
                // Scales by the ratio to 96 DPI and truncates toward zero: at 144 DPI, 10 units
                // become 15 pixels; at 96 DPI the value passes through unchanged.
                var pixelX = (int)((graphic.DpiX / 96) * unitX);
                var pixelY = (int)((graphic.DpiY / 96) * unitY);

                return (pixelX, pixelY);
            }
        }

        /// <summary>
        /// Converts pixel to Inches.
        /// </summary>
        /// <param name="pixelX">pixel for x coordinate.</param>
        /// <param name="pixelY">pixel for y coordinate.</param>
        /// <returns>new size.</returns>
        public static (double unitX, double unitY) ConvertPixelToInches(int pixelX, int pixelY)
        {
            using (var graphic = Graphics.FromHwnd(System.IntPtr.Zero))
            {
                // Inverse of the scaling above, without truncation: at 144 DPI, 15 pixels become
                // 10.0 units. The float division keeps the fraction before the result widens to
                // double.
                var unitX = (float)pixelX / (graphic.DpiX / 96);
                var unitY = (float)pixelY / (graphic.DpiY / 96);

                return (unitX, unitY);
            }
        }
    }
}
