/*
 * Works out how a WPF window's size and size limits must change when the window moves from one DPI
 * to another. The constructor records the current sizes, then derives scaling factors, new limits
 * and the new size in that order, because the later steps read the factors.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.Models
{
    public class WindowScaleInfo
    {
        public DpiScale CurrentDpi { get; }
        public DpiScale NewDpi { get; }
        public DpiScale InitialDpi { get; }
        public double WidthScalingFactor { get; private set; }
        public double HeightScalingFactor { get;private set;}
        public Size CurrentMinSize { get; }
        public Size CurrentMaxSize { get; }
        public Size CurrentSize { get; }
        public Size NewMinSize { get; private set;}
        public Size NewMaxSize { get; private set; }
        public Size NewSize { get; private set; }

        public Size NewSizeInPixels { get; private set; }

        public WindowScaleInfo(Window window, DpiScale currentDpi, DpiScale newDpi, DpiScale initialDpi)
        {
            if(window == null) throw new ArgumentNullException(nameof(window));

            CurrentDpi = currentDpi;
            NewDpi = newDpi;
            InitialDpi = initialDpi;

            CurrentMinSize = new Size(window.MinWidth, window.MinHeight);
            CurrentMaxSize = new Size(window.MaxWidth, window.MaxHeight);
            CurrentSize = new Size(window.Width, window.Height);

            CalculateNewScalingFactors();
            CalculateNewLimits();

            // This is null when the window has no presentation source yet, for example before it
            // is shown; the pixel size is then estimated from InitialDpi.
            var matrix = PresentationSource.FromVisual(window)?.CompositionTarget?.TransformToDevice;
            CalculateNewSize(matrix);
        }


        private void CalculateNewSize(Matrix? transformToDevice)
        {
            // Example: CurrentDpi 1.0 and NewDpi 1.5 give a factor of 1.5, so a window 400 units
            // wide becomes 600 device-independent units.
            var height = Math.Round(CurrentSize.Height * HeightScalingFactor);
            var width= Math.Round(CurrentSize.Width * WidthScalingFactor);
            NewSize = new Size(width, height);

            if (transformToDevice.HasValue)
            {
                // Casting to Vector makes the transform ignore the matrix offset; at 125% the 600
                // above becomes 750 pixels.
                var actualTransformedValue = (Size)transformToDevice.Value.Transform((Vector)NewSize);
                NewSizeInPixels = actualTransformedValue;
            }
            else
            {
                // An InitialDpi of 144 ppi gives 144/96 = 1.5, so 600 becomes 900 pixels.
                var widthInPx = Math.Round(NewSize.Width * (InitialDpi.PixelsPerInchX / DpiUtils.DefaultPixelsPerInch));
                var heightInPx = Math.Round(NewSize.Height * (InitialDpi.PixelsPerInchY / DpiUtils.DefaultPixelsPerInch));
                NewSizeInPixels = new Size(widthInPx, heightInPx);
            }
        }

        private void CalculateNewLimits()
        {
            // An unset MaxWidth is infinity, and infinity times the factor stays infinity, so a
            // window with no limit keeps no limit.
            NewMinSize = new Size(Math.Round(CurrentMinSize.Width * WidthScalingFactor), Math.Round(CurrentMinSize.Height * HeightScalingFactor));
            NewMaxSize = new Size(Math.Round(CurrentMaxSize.Width * WidthScalingFactor), Math.Round(CurrentMaxSize.Height * HeightScalingFactor));
        }

        private void CalculateNewScalingFactors()
        {
            HeightScalingFactor = NewDpi.DpiScaleY / CurrentDpi.DpiScaleY;
            WidthScalingFactor = NewDpi.DpiScaleX / CurrentDpi.DpiScaleX;
        }
    }
}
