/*
 * Wraps one User as a row in the selection list. It holds the checked and visible flags that the
 * dialog's filtering writes and its collection view filter reads, and both flags raise change
 * notifications through Set.
 */
using dramevel.ip.bi.pioneer.core.models.SAC.Users;
using GalaSoft.MvvmLight;

namespace BiExcelBase.ViewModels.SAC
{
    public class SacUserSelectionGranteeViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts true, so a new row passes the dialog's IsVisible filter before any filtering has
        /// run.
        /// </summary>
        private bool _isVisible = true;

        private bool _isChecked;

        public bool IsChecked
        {
            get => _isChecked;
            set => Set(ref _isChecked, value);
        }

        public bool IsVisible
        {
            get => _isVisible;
            set => Set(ref _isVisible, value);
        }

        public User User { get; set; }

        public string DisplayName
        {
            get
            {
                // Falls back to the Id when the display name is null, empty or whitespace. A null
                // User throws here.
                if (string.IsNullOrWhiteSpace(User.DisplayName))
                {
                    return User.Id;
                }

                return User.DisplayName;
            }
        }

        public SacUserSelectionGranteeViewModel(User user)
        {
            User = user;
        }
    }
}
