using System.Windows;
using System.Windows.Controls;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Controls
{
	/// <summary>
	/// Interaction logic for ConnectionListView.xaml
	/// </summary>

	public partial class ConnectionListView : UserControl
	{
		public ConnectionListView()
		{
			// Loads the XAML markup; it must run before any named element is used.
			this.InitializeComponent();
		}
	}
}
