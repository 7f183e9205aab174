using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.FrameworkExt.UI.Converters;

namespace BiControls
{
  public class GreyableImage : Image
  {
    /// <summary>
    /// The default stays true; only a change callback is added for this type.
    /// </summary>
    static GreyableImage()
    {
      //Only the metadata of the IsEnabled dependency property is overridden; the nature of the
      //property stays unchanged. IsEnabled changes now also notify this type.
      UIElement.IsEnabledProperty.OverrideMetadata(
        typeof(GreyableImage),
        new FrameworkPropertyMetadata(true, OnGreyScaleImageIsEnabledPropertyChanged));
    }

    private static void OnGreyScaleImageIsEnabledPropertyChanged(
      DependencyObject sourceDependencyObject, DependencyPropertyChangedEventArgs changedEventArgs)
    {
      var arg = sourceDependencyObject as GreyableImage;

      if (arg == null)
      {
        return;
      }

      if (!arg.IsEnabled)
      {
        //if the image is disabled, we want to draw a GreyScale image
        //therefore we convert the image's source representation to a FormatConvertedBitmap
        //of type Gray32Float
        //The converted bitmap source is set to the image's source property

        //we need to define another set of pixel formats to add the gray result to the opacitymask
        //if the user has defined a opacitymask, it would overwrite the gray result otherwise
        BitmapImage bitmapImage = arg.Source as BitmapImage;

        if (bitmapImage != null)
        {
          // SetCurrentValue keeps any binding on Source intact. The grey copy loses transparency,
          // so the original image is applied as an opacity mask to keep its alpha.
          arg.SetCurrentValue(Image.SourceProperty, new FormatConvertedBitmap(bitmapImage, PixelFormats.Gray32Float, null, 0.0));
          arg.OpacityMask = new ImageBrush(bitmapImage);
        }
        else
        {
          // Covers other bitmap sources that are not BitmapImage; any other image source stays in
          // colour.
          BitmapSource bitmapSource = arg.Source as BitmapSource;
          if (bitmapSource != null)
          {
            arg.SetCurrentValue(Image.SourceProperty, new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray32Float, null, 0.0));
            arg.OpacityMask = new ImageBrush(bitmapSource);
          }
        }
      }
      else
      {
        //otherwise we have to restore the image to a default image
        //as long as the image is a still FormatConvertedBitmap of type Gray32Float
        if (arg.OpacityMask is ImageBrush)
        {
          // Only an ImageBrush mask is removed, since that is the kind set when disabling; other
          // masks are left alone.
          arg.OpacityMask = null;
        }

        FormatConvertedBitmap formatConvertedBitmap =
          arg.Source as FormatConvertedBitmap;
        //the original image is stored in the Source property of the FormatConvertedBitmap type
        if (formatConvertedBitmap != null)
        {
          //use the original bitmap source
          arg.SetCurrentValue(Image.SourceProperty, formatConvertedBitmap.Source);
        }
      }
    }
  }

}

namespace BiControls
{
  /// <summary>
  /// Supplies a single BooltoStringResults built once per instance; the user label comes first and
  /// the global label second, in the order the constructor takes them.
  /// </summary>
  public class VariantTypeToStringResults : MarkupExtension
  {
    private readonly object _parameter;

    public VariantTypeToStringResults()
    {
      string globalString = dramevel.ip.bi.pioneer.common.utils.CoLanguageOptions.GetLocalizedText("lbl.VariantManager.Type.Global", "Global", new object[0]);
      string userString = dramevel.ip.bi.pioneer.common.utils.CoLanguageOptions.GetLocalizedText("lbl.VariantManager.Type.User", "User", new object[0]);
      _parameter = new BooltoStringResults(userString, globalString);
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
      return _parameter;
    }
  }
}
