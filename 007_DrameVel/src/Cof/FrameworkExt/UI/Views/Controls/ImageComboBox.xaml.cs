using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Controls
{
	/// <summary>
	/// Interaction logic for ImageComboBox.xaml
	/// </summary>
	public partial class ImageComboBox : ComboBox
	{
		/// <summary>
		/// Registered as an attached property, yet it is also wrapped as an instance property of
		/// this control.
		/// </summary>
		public static readonly DependencyProperty ImageProperty =
			DependencyProperty.RegisterAttached("Image", typeof(ImageSource), typeof(ImageComboBox), new PropertyMetadata(null));

		public ImageComboBox()
		{
			InitializeComponent();
		}

		public ImageSource Image
		{
			get => (ImageSource)GetValue(ImageProperty);
			set => SetValue(ImageProperty, value);
		}

		protected override void OnSelectionChanged(SelectionChangedEventArgs e)
		{
			// Annuler la sélection d'un item s'il est sélectionné
			
			// Comme mentionné ici https://social.msdn.microsoft.com/Forums/vstudio/en-US/93fa5490-fe5d-4548-8ef4-b55bcdf2d600/selectionchanged-event-is-not-fired-if-the-same-combobox-item-is-reselected?forum=wpf
			// il n'y a pas de réinitialisation de la sélection après l'avoir faite, il est nécessaire de faire l'opération pour avoir le résultat voulu, ça match avec ce que l'on observe.
			base.OnSelectionChanged(e);
			// Clearing runs after base, so handlers see the pick first. Because the selection is
			// reset, choosing the same item again raises SelectionChanged again. The clear
			// re-enters this override once; the second reset changes nothing.
			SelectedIndex = -1;
			SelectedItem = null;
		}
	}
}
