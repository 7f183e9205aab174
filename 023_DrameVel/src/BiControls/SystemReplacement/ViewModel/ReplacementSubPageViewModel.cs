/*
 * Base for the replacement sub-pages: it holds the parent view model and provides a Cancel command
 * that navigates back.
 */
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace BiControls.SystemReplacement.ViewModel
{
    public abstract class ReplacementSubPageViewModel : ViewModelBase
    {
        public SystemReplacementViewModel ReplacementViewModel { get; }

        protected ReplacementSubPageViewModel(SystemReplacementViewModel sysRepVm)
        {
            ReplacementViewModel = sysRepVm;
        }

        public ICommand CancelCommand => new RelayCommand(ExecutedCancel);
        /// <summary>
        /// Overridden where state must be cleared before leaving, as EditSystemViewModel does.
        /// </summary>
        protected virtual void ExecutedCancel() => ReplacementViewModel.NavService.GoBack();
    }
}
