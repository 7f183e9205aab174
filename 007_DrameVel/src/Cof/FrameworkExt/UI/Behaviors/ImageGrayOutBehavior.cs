/*
 * Grays out an Image while it is disabled, driven by attached properties set in markup or code.
 * Turning GrayOutWhenDisabled on subscribes to the image's enabled, unload and binding-update
 * events, and each of them funnels into ToggleGrayOut. ToggleGrayOut swaps Source between the
 * original bitmap and a Gray32Float conversion of it. The converted bitmap, an opacity mask built
 * from the original, and the opacity from before graying are cached in private attached properties
 * on the image itself, so images share no state. Re-enabling unwraps the converted source and
 * restores the saved opacity.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.FrameworkExt.UI.Behaviors
{
    public class ImageGrayOutBehavior
    {
        /// <summary>
        /// Defaults to false; its change callback does all the event wiring.
        /// </summary>
        public static readonly DependencyProperty GrayOutWhenDisabledProperty = DependencyProperty.RegisterAttached("GrayOutWhenDisabled",
            typeof(bool),
            typeof(ImageGrayOutBehavior),
            new PropertyMetadata(false, OnGrayOutWhenDisabledChanged));

        /// <summary>
        /// Opacity applied while grayed. The default of 1.0 leaves the image fully opaque, and a
        /// change takes effect at once only on an already disabled image.
        /// </summary>
        public static readonly DependencyProperty GrayedImageOpacityProperty = DependencyProperty.RegisterAttached("GrayedImageOpacity",
            typeof(double),
            typeof(ImageGrayOutBehavior),
            new PropertyMetadata(1.0, OnGrayedImageOpacityChanged));

        /// <summary>
        /// Cache of the converted bitmap, cleared whenever the behavior or the bound Source changes
        /// so the next disable rebuilds it.
        /// </summary>
        private static DependencyProperty GrayedImageProperty = DependencyProperty.RegisterAttached("GrayedImage", typeof(FormatConvertedBitmap), typeof(ImageGrayOutBehavior));
        /// <summary>
        /// Cached next to the converted bitmap and built from the same source bitmap.
        /// </summary>
        private static DependencyProperty GrayedImageOpacityMaskProperty = DependencyProperty.RegisterAttached("GrayedImageOpacityMask", typeof(Brush), typeof(ImageGrayOutBehavior));

        /// <summary>
        /// Opacity from before graying, restored and cleared on enable. Null while the image is not
        /// grayed.
        /// </summary>
        private static readonly DependencyProperty OriginalImageOpacityProperty = DependencyProperty.RegisterAttached("OriginalImageOpacity",
            typeof(double?),
            typeof(ImageGrayOutBehavior),
            new PropertyMetadata(null));

        public static void SetGrayOutWhenDisabled(Image element, bool value)
        {
            element.SetValue(GrayOutWhenDisabledProperty, value);
        }

        public static bool GetGrayOutWhenDisabled(Image element)
        {
            return (bool)element.GetValue(GrayOutWhenDisabledProperty);
        }

        public static void SetGrayedImageOpacity(Image element, double value)
        {
            element.SetValue(GrayedImageOpacityProperty, value);
        }

        public static double GetGrayedImageOpacity(Image element)
        {
            return (double)element.GetValue(GrayedImageOpacityProperty);
        }

        private static void SetGrayedImage(Image element, FormatConvertedBitmap value)
        {
            element.SetValue(GrayedImageProperty, value);
        }

        private static FormatConvertedBitmap GetGrayedImage(Image element)
        {
            return (FormatConvertedBitmap)element.GetValue(GrayedImageProperty);
        }

        private static void SetGrayedImageOpacityMask(Image element, Brush value)
        {
            element.SetValue(GrayedImageOpacityMaskProperty, value);
        }

        private static Brush GetGrayedImageOpacityMask(Image element)
        {
            return (Brush)element.GetValue(GrayedImageOpacityMaskProperty);
        }

        private static void SetOriginalImageOpacity(Image element, double? value)
        {
            element.SetValue(OriginalImageOpacityProperty, value);
        }

        private static double? GetOriginalImageOpacity(Image element)
        {
            return (double?)element.GetValue(OriginalImageOpacityProperty);
        }

        /// <summary>
        /// Handlers are removed before being added again, so setting the property to true several
        /// times leaves one subscription each. The cache is cleared, and ToggleGrayOut then runs at
        /// once so the current IsEnabled state is reflected without waiting for an event.
        /// </summary>
        private static void OnGrayOutWhenDisabledChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (obj is Image element)
            {
                // first always unregister event handlers
                element.IsEnabledChanged -= OnImageIsEnabledChanged;
                element.Unloaded -= OnImageUnloaded;
                element.TargetUpdated -= OnImageBindingTargetUpdated;
                // whenever anybody touches this behavior, the grayed image will be buffered - so force recalculation
                SetGrayedImage(element, null);
                if ((bool)args.NewValue)
                {
                    // register others only if new value is true
                    element.IsEnabledChanged += OnImageIsEnabledChanged;
                    element.Unloaded += OnImageUnloaded;
                    element.TargetUpdated += OnImageBindingTargetUpdated;
                }
                ToggleGrayOut(element);
            }
        }

        /// <summary>
        /// TargetUpdated is raised only for bindings that set NotifyOnTargetUpdated, and only a
        /// Source update matters here. A new source invalidates the cache and is grayed again if
        /// the image is disabled.
        /// </summary>
        private static void OnImageBindingTargetUpdated(object sender, DataTransferEventArgs e)
        {
            if (!(sender is Image image))
            {
                return;
            }
            if (e.Property.Name == "Source")
            {
                SetGrayedImage(image, null);
                ToggleGrayOut(image);
            }
        }

        /// <summary>
        /// An enabled image keeps its own opacity; the new value is only picked up at the next
        /// disable.
        /// </summary>
        private static void OnGrayedImageOpacityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is Image image))
            {
                return;
            }
            if (!image.IsEnabled)
            {
                image.Opacity = (double)e.NewValue;
            }
        }

        /// <summary>
        /// Detaches the enabled and unload handlers and arms a one-shot Loaded handler. Removing
        /// before adding keeps a single Loaded subscription even after repeated unloads.
        /// </summary>
        private static void OnImageUnloaded(object sender, RoutedEventArgs e)
        {
            if (!(sender is Image image))
            {
                return;
            }
            image.IsEnabledChanged -= OnImageIsEnabledChanged;
            image.Unloaded -= OnImageUnloaded;
            image.Loaded -= OnImageLoaded;
            image.Loaded += OnImageLoaded;
        }

        private static void OnImageLoaded(object sender, RoutedEventArgs e)
        {
            if (!(sender is Image image))
            {
                return;
            }
            // Unsubscribes itself first so it runs once per load. It resubscribes only if the
            // behavior is still on, then reapplies the state, which may have changed while the
            // image was unloaded.
            image.Loaded -= OnImageLoaded;
            if (GetGrayOutWhenDisabled(image))
            {
                image.IsEnabledChanged -= OnImageIsEnabledChanged;
                image.IsEnabledChanged += OnImageIsEnabledChanged;
                image.Unloaded -= OnImageUnloaded;
                image.Unloaded += OnImageUnloaded;
                ToggleGrayOut(image);
            }
        }

        private static void OnImageIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            if (sender is Image element)
            {
                ToggleGrayOut(element);
            }
        }

        /// <summary>
        /// Exceptions are logged, not rethrown, so a failed conversion never escapes into the
        /// raising event. It can leave the image partly updated, for example with its opacity
        /// captured but its source unchanged.
        /// </summary>
        private static void ToggleGrayOut(Image image)
        {
            try
            {
                if (image.IsEnabled)
                {
                    // Any FormatConvertedBitmap source is unwrapped to its inner source, not only
                    // one this class created.
                    if (image.Source is FormatConvertedBitmap formatConvertedBitmap)
                    {
                        // SetCurrentValue leaves a binding on Source in place, where a plain
                        // assignment would replace it.
                        image.SetCurrentValue(Image.SourceProperty, formatConvertedBitmap.Source);
                        // always reset the opacity mask ... even when not used

                        image.OpacityMask = null;
                    }
                    // Restored only if a value was captured when graying; clearing it lets the
                    // next disable capture afresh.
                    if (GetOriginalImageOpacity(image).HasValue)
                    {
                        image.Opacity = GetOriginalImageOpacity(image).Value;
                        SetOriginalImageOpacity(image, null);
                    }
                }
                else
                {
                    var grayedImage = GetGrayedImage(image);
                    var grayedImageOpacityMask = GetGrayedImageOpacityMask(image);

                    // Captured once per disable, so the restore uses the opacity from just before
                    // graying.
                    if (!GetOriginalImageOpacity(image).HasValue)
                    {
                        SetOriginalImageOpacity(image, image.Opacity);
                    }

                    // The cache is stale when it matches neither the displayed source (already
                    // grayed) nor the source it was converted from. For example, after Source
                    // changes from A to B, the cache's Source is still A, so it is rebuilt from B.
                    if (grayedImage != null && grayedImage != image.Source && grayedImage.Source != image.Source)
                    {
                        grayedImage = null;
                        grayedImageOpacityMask = null;
                    }
                    if (grayedImage == null)
                    {
                        BitmapImage sourceBitmapImage = null;
                        // A BitmapImage is used as is, and any other BitmapSource is reloaded from
                        // its string form used as a URI. If that string is not a valid URI, the
                        // Uri constructor throws and the catch below logs it. Non-bitmap sources
                        // leave this null, so only the opacity changes.
                        if (image.Source is BitmapImage bitmapImage)
                        {
                            sourceBitmapImage = bitmapImage;
                        }
                        else if (image.Source is BitmapSource)
                        {
                            sourceBitmapImage = new BitmapImage(new Uri(image.Source.ToString()));
                        }

                        if (sourceBitmapImage != null)
                        {
                            // Gray32Float carries no alpha; the ImageBrush mask made from the
                            // original restores its transparent areas.
                            grayedImage = new FormatConvertedBitmap(sourceBitmapImage, PixelFormats.Gray32Float, null, 0);
                            SetGrayedImage(image, grayedImage);
                            grayedImageOpacityMask = new ImageBrush(sourceBitmapImage);
                            SetGrayedImageOpacityMask(image, grayedImageOpacityMask);
                        }
                    }
                    if (grayedImage != null)
                    {
                        image.SetCurrentValue(Image.SourceProperty, grayedImage);
                    }
                    if (grayedImageOpacityMask != null)
                    {
                        image.OpacityMask = grayedImageOpacityMask;
                    }
                    // Applied even when no grayed bitmap could be built, so a non-bitmap source is
                    // still dimmed.
                    image.Opacity = GetGrayedImageOpacity(image);
                }
            }
            catch (Exception e)
            {
                TraceLog.Error(FrameworkLogCategory.Default, e, "Converting the Image to GrayedOutImage failed.");
            }
        }
    }
}
