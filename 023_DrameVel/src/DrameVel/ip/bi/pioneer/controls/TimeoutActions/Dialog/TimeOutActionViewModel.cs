/*
 * Holds the bindable state of the timeout countdown dialog, including the remaining time that the
 * dialog's timer rewrites on each tick. The total timeout and the two localized labels are fixed
 * at construction, and every settable property raises PropertyChanged with its own name so bound
 * views refresh.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.controls.TimeoutActions.Dialog
{
    public class TimeOutActionViewModel : INotifyPropertyChanged
    {
        private string _dialogTitle;
        private string _description;
        private TimeSpan _remainingTime;
        private DialogTypes _dialogType;

        public event PropertyChangedEventHandler PropertyChanged;

        public TimeOutActionViewModel(TimeSpan actionTimeout)
        {
            // The bound is exclusive, so exactly one second throws, as do zero and negative spans.
            if (actionTimeout <= TimeSpan.FromSeconds(1))
            {
                throw new ArgumentOutOfRangeException("actionTimeout", 
                    string.Format("Action timeout shall be greater than 1s, though provided {0}", actionTimeout));
            }
            ActionTimeOut = actionTimeout;
            // Both labels are looked up once here and kept in get-only properties, so they keep
            // these values for the life of the instance.
            CancelText = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
            RemainingTimeText = CoLanguageOptions.GetLocalizedText("lbl.ToAct.TimeRemaining", "Action will start in: ");

        }

        public string DialogTitle
        {
            get { return _dialogTitle; }
            set
            {
                _dialogTitle = value;
                OnPropertyChanged();
            }
        }

        public string CancelText { get; }
        
        public string RemainingTimeText { get; }

        public TimeSpan ActionTimeOut { get; }

        public TimeSpan RemainingTime
        {
            get { return _remainingTime; }
            set
            {
                _remainingTime = value;
                OnPropertyChanged();
            }
        }

        public DialogTypes DialogType
        {
            get { return _dialogType; }
            set
            {
                // Rejecting None means assignments can only move between other values; the field's
                // initial value before the first assignment is not checked.
                if (value == DialogTypes.None)
                {
                    throw new ApplicationException("None is not a valid dialog type at the moment.");
                }
                _dialogType = value;
                OnPropertyChanged();
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// CallerMemberName supplies the calling property's name, so setters pass no argument; each
        /// setter raises the event even when the new value equals the old one.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
