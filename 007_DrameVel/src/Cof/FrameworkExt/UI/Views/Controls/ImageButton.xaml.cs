/*
 * A Button that displays an image at a configurable size. When ImageSource changes, a static
 * callback wraps the new source in a fresh ImageBrush and stores it in ImageBrushSource. Each CLR
 * setter also raises PropertyChanged with its own property name.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Controls
{
	/// <summary>
	/// Interaction logic for ImageButton.xaml
	/// </summary>
	public partial class ImageButton : Button, INotifyPropertyChanged
	{
		#region Dependency properties

		/// <summary>
		/// ImageSourceChanged runs on every value change, including changes made by bindings or
		/// styles that never pass through the CLR setter.
		/// </summary>
		public static readonly DependencyProperty ImageSourceProperty =
			DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(ImageButton), new PropertyMetadata(null, ImageSourceChanged));

		/// <summary>
		/// Registered under the name "ImageBrushSource" so that it matches the CLR property that
		/// wraps it.
		/// </summary>
		protected static readonly DependencyProperty ImageBrushProperty =
			DependencyProperty.Register("ImageBrushSource", typeof(ImageBrush), typeof(ImageButton), new PropertyMetadata(null));

		/// <summary>
		/// Width and height both default to 16.
		/// </summary>
		public static readonly DependencyProperty ImageHeightProperty =
			DependencyProperty.Register("ImageHeight", typeof(double), typeof(ImageButton), new PropertyMetadata(16D));

		public static readonly DependencyProperty ImageWidthProperty =
			DependencyProperty.Register("ImageWidth", typeof(double), typeof(ImageButton), new PropertyMetadata(16D));

		#endregion

		public ImageSource ImageSource
		{
			get { return (ImageSource)GetValue(ImageSourceProperty); }
			// This notification fires only when the value is set through this wrapper; WPF
			// bindings call SetValue directly and skip it.
			set { SetValue(ImageSourceProperty, value); OnPropertyChanged("ImageSource"); }
		}

		private static void ImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// The callback is static and shared, so the sender is cast back to the instance it
			// belongs to.
			if (d is ImageButton IB)
			{
				// The brush takes the ImageSource as it is, whatever its concrete type.
				var myBrush   = new ImageBrush(IB.ImageSource);
				IB.ImageBrushSource = myBrush; // We change the brush to return to his base, linkage will be reset with next change of ImageSource.
			}
		}

		public ImageBrush ImageBrushSource
		{
			get { return (ImageBrush)GetValue(ImageBrushProperty); }
			set { SetValue(ImageBrushProperty, value); OnPropertyChanged("ImageBrushSource"); }
		}

		// Hauteur de l'image
		public double ImageHeight
		{
			get { return (double)GetValue(ImageHeightProperty); }
			set { SetValue(ImageHeightProperty, value); OnPropertyChanged("ImageHeight"); }
		}

		// Largeur de l'image
		public double ImageWidth
		{
			get { return (double)GetValue(ImageWidthProperty); }
			set { SetValue(ImageWidthProperty, value); OnPropertyChanged("ImageWidth"); }
		}

		public ImageButton() : base()
		{
			InitializeComponent();
		}
		#region INotifyPropertyChanged interface

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The setters pass explicit names, so CallerMemberName only applies when a subclass calls
		/// this without an argument.
		/// </summary>
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion
	}
}
