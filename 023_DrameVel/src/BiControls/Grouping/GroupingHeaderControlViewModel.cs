/*
 * View model for the dialog that names a grouping header. It checks each candidate name against
 * the hierarchy definition and closes the dialog with a result. OK takes the dialog's TextBox as
 * its command parameter, rejects an empty name or one that already names a node, and caches the
 * last check so the node lookup runs only when the text changes. Cancel sets the result to false.
 * Both commands close through the base class's CloseCommand when it allows.
 */
using System.Runtime.CompilerServices;

using GalaSoft.MvvmLight.CommandWpf;

using System.Windows.Input;
using System.Windows.Controls;

using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;

using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.pioneer.common.utils;

namespace BiControls.Grouping
{
	public class GroupingHeaderControlViewModel : CloseableViewModel, ISupportDialogResult
	{
		/// <summary>
		/// When null, no duplicate check is made and any non-empty text is accepted.
		/// </summary>
		private IRegularTransientHierarchyDefinition mHierarchyDefinition = null;

		public GroupingHeaderControlViewModel( IRegularTransientHierarchyDefinition iTransientHierarchy, string iCurrentText = null )
		{
			this.mHierarchyDefinition = iTransientHierarchy;
			this.HeaderText = iCurrentText;

			// Both delegates cast the parameter to TextBox, so the view must bind the command
			// parameter to the text box.
			this.OkCommand = new RelayCommand<object>( this.ExecuteOkCommand, this.CanExecuteOkCommand );
			this.CancelCommand = new RelayCommand( this.ExecuteCancelCommand );
		}

		public ICommand CancelCommand { get; set; }
		public ICommand OkCommand { get; set; }

		public string Title
		{
			get { return CoLanguageOptions.GetLocalizedText( "tit.Grouping.Header", "Group Header" ); }
		}

		public string CancelButtonText
		{
			get { return CoLanguageOptions.GetLocalizedText( "btn.Cancel", "Cancel" ); }
		}

		public string OkButtonText
		{
			get { return CoLanguageOptions.GetLocalizedText( "btn.Ok", "OK" ); }
		}

		/// <summary>
		/// These two fields cache the last text looked up in the hierarchy and whether it was free.
		/// </summary>
		private string LastHeaderText;
		private bool LastValidationStatus = true;
		public string HeaderLabel
		{
			get { return CoLanguageOptions.GetLocalizedText( "lbl.Grouping.Header", "Group Header:" ); }
		}
		public string HeaderText
		{
			get;
			set;
		}

		public bool? DialogResult
		{
			get;
			private set;
		}

		private void ExecuteOkCommand( object parameter )
		{
			TextBox txtBox = (TextBox)parameter;
			// The OK command repeats the duplicate check, so a taken name leaves the dialog open
			// and HeaderText unchanged.
			if ( ( this.mHierarchyDefinition != null ) && ( this.mHierarchyDefinition.getNode( txtBox.Text ) != null ) )
			{
				return;
			}
			this.HeaderText = txtBox.Text;
			this.DialogResult = true;
			if ( CloseCommand.CanExecute( null ) )
			{
				CloseCommand.Execute( null );
			}
		}
		private bool CanExecuteOkCommand( object parameter )
		{
			TextBox txtBox = (TextBox)parameter;

			bool validationStatus = true;
			validationStatus &= ( txtBox != null ) && ( !string.IsNullOrEmpty( txtBox.Text ) );
			// A lookup runs only when the text differs from the cached one. Typing "A" looks up
			// "A" and caches its status, and a requery with "A" still in the box reuses that
			// status without a new lookup.
			if ( validationStatus && ( mHierarchyDefinition != null ) && ( txtBox.Text != LastHeaderText ) )
			{
				string iNewName = txtBox.Text;
				IRegularTransientHierarchyNode node = mHierarchyDefinition.getNode( iNewName );
				validationStatus &= node == null;

				this.LastHeaderText = iNewName;
				this.LastValidationStatus = validationStatus;
			}
			else
			{
				// Reached for empty text too, but the status is already false then, so the cached
				// value cannot make it true.
				validationStatus &= this.LastValidationStatus;
			}

			return validationStatus;
		}

		private void ExecuteCancelCommand()
		{
			this.DialogResult = false;
			if ( CloseCommand.CanExecute( null ) )
			{
				CloseCommand.Execute( null );
			}
		}
	}
}
