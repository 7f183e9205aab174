/*
 * Code-behind for the group-header dialog: it binds the view model, focuses the header box and
 * inserts any existing header text into it as a selection.
 */
using System.Windows;
using System.Windows.Controls;

using BiControls.Views.Dialogs;

namespace BiControls.Grouping
{
	/// <summary>
	/// Interaction logic for GroupingHeaderControl.xaml
	/// </summary>
	public partial class GroupingHeaderControl : BaseDialog
	{
		public GroupingHeaderControl( GroupingHeaderControlViewModel model )
		{
			this.InitializeComponent();
			this.DataContext = model;
			this.GroupHeaderBox.Focus();
			if ( model.HeaderText != null )
			{
				// SelectedText is set instead of Text, so the current name is inserted at the
				// caret of the freshly focused box.
				this.GroupHeaderBox.SelectedText = model.HeaderText;
			}
		}
	}

}
