/*
 * Holds two paste options, append the pasted values and paste them as excluded values, for binding
 * in a UI. Each setter stores the new flag and raises PropertyChanged with its own property name,
 * so bound views refresh.
 */
namespace BiControls.Selector
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class SelectorPasteOptionsViewModel : INotifyPropertyChanged
    {
        private bool _appendPastedValues;
        private bool _pasteAsExcludedValues;

        public bool AppendPastedValues
        {
            get => _appendPastedValues;
            set
            {
                // Assigning the current value is ignored, so a no-op set raises no PropertyChanged
                // event.
                if (value == _appendPastedValues)
                {
                    return;
                }

                _appendPastedValues = value;
                NotifyPropertyChanged();
            }
        }

        public bool PasteAsExcludedValues
        {
            get => _pasteAsExcludedValues;
            set
            {
                if (value == _pasteAsExcludedValues)
                {
                    return;
                }

                _pasteAsExcludedValues = value;
                NotifyPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
