/*
 * Backs a dialog in which the user picks a BW INA system and a data source type and enters a data
 * source ID, then reports the choice through DialogResult. The constructor fills AvailableSystems
 * from the CrDataSourceHelper singleton and offers "Query" as the only type. OK sets DialogResult
 * to true and Cancel sets it to false, and each then runs CloseCommand.
 */
namespace BiControls.ViewModels
{
    using System.Collections.ObjectModel;
    using System.Windows.Input;

    using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
    using dramevel.ip.bi.pioneer.core.Connections;

    using GalaSoft.MvvmLight.Command;

    using DrameVel.Cof.FrameworkExt.UI.ViewModels;
    using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;

    public class BwInaWorkaroundDialogViewModel : CloseableViewModel, ISupportDialogResult
    {
        #region Public Properties

        public string DataSourceId { get; set; }

        public string SelectedDataSourceType { get; set; }

        public ObservableCollection<ISystemInfo> AvailableSystems { get; set; }

        public ObservableCollection<string> AvailableDataSourceTypes { get; set; }

        #endregion

        #region Commands for GUI

        /// <summary>
        /// A new RelayCommand is built on every get, and it has no CanExecute, so OK stays enabled
        /// even when no system or ID has been chosen.
        /// </summary>
        public ICommand OkCommand => new RelayCommand(this.ExecuteOkCommand);

        public ICommand CancelCommand => new RelayCommand(this.ExecuteCancelCommand);


        private void ExecuteCancelCommand()
        {
            this.DialogResult = false;
            this.CloseCommand.Execute(null);
        }

        private void ExecuteOkCommand()
        {
            this.DialogResult = true;
            this.CloseCommand.Execute(null);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Stays null until OK or Cancel runs, so a dialog closed any other way reports neither
        /// true nor false.
        /// </summary>
        public bool? DialogResult { get; private set; }

        public ISystemInfo SelectedSystem { get; set; }

        #endregion
        #region Constructors

        public BwInaWorkaroundDialogViewModel()
        {
            this.AvailableSystems = new ObservableCollection<ISystemInfo>();
            foreach (ISystemInfo system in CrDataSourceHelper.Instance.GetBwInaSystems())
            {
                this.AvailableSystems.Add(system);
            }

            this.AvailableDataSourceTypes = new ObservableCollection<string> { "Query" };
        }
        #endregion Constructors
    }
}
