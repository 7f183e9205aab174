using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Controls
{
    /// <summary>
    /// Interaction logic for ImageToggleButton.xaml
    /// </summary>
    public partial class ImageToggleButton
    {
        /// <summary>
        /// ImageSourceProperty
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register(
                "ImageSource",
                typeof(ImageSource),
                typeof(ImageToggleButton),
                new PropertyMetadata(null, ImageSourceChanged));

        /// <summary>
        /// Image brush property
        /// </summary>
        protected static readonly DependencyProperty ImageBrushProperty =
            DependencyProperty.Register(
                "ImageBrushSource",
                typeof(ImageBrush),
                typeof(ImageToggleButton),
                new PropertyMetadata(null));

        /// <summary>
        /// TextProperty text of the image that will be shown
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                "Text",
                typeof(string),
                typeof(ImageToggleButton),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// ImageHeightProperty height of image
        /// </summary>
        public static readonly DependencyProperty ImageHeightProperty =
            DependencyProperty.Register(
                "ImageHeight",
                typeof(double),
                typeof(ImageToggleButton),
                new PropertyMetadata(0.0));

        /// <summary>
        /// ImageWidthProperty width of image
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty =
            DependencyProperty.Register(
                "ImageWidth",
                typeof(double),
                typeof(ImageToggleButton),
                new PropertyMetadata(0.0));

        /// <summary>
        /// Main constructor.
        /// </summary>
        public ImageToggleButton()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Property ImageSourceProperty is a dependency property.
        /// </summary>
        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// Image source changed method.
        /// </summary>
        /// <param name="d">
        /// The d.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        [SuppressMessage("Microsoft.Style", "IDE0017", Justification = "Everything inline is not clearer and an additional line is inevitable")]
        private static void ImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Other DependencyObjects cannot reach this callback through the registration, but the
            // cast keeps it from throwing if one does.
            var toggleButton = d as ImageToggleButton;
            if (toggleButton != null)
            {
                // Any ImageSource, such as a BitmapFrame or a DrawingImage, is handed to the
                // brush as it is.
                var imageBrush = new ImageBrush(toggleButton.ImageSource);
                // The brush is rebuilt on every change, so the rectangle in XAML follows
                // ImageSource without binding to it directly.
                toggleButton.ImageBrushSource = imageBrush;
            }
        }

        /// <summary>
        /// Gets or sets the image brush source.
        /// </summary>
        public ImageBrush ImageBrushSource
        {
            // The field is protected, but this property is public, so callers can still overwrite
            // the brush and it stays until ImageSource next changes.
            get { return (ImageBrush)GetValue(ImageBrushProperty); }
            set { SetValue(ImageBrushProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        public double ImageHeight
        {
            // Defaults to 0.0, so the image rectangle stays invisible until both ImageHeight and
            // ImageWidth are set.
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }
    }
}
