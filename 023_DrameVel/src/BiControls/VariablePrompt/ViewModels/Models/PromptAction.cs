/*
 * Holds one entry of the prompt's action list: a display text and a check mark whose changes are
 * announced through INotifyPropertyChanged, so a bound menu item can follow the checked state.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BiControls.VariablePrompt.ViewModels.Models
{
    public class PromptAction: INotifyPropertyChanged
    {
        public enum Actions
        {
            /// <summary>
            /// None is -1, so the following members count up from 0.
            /// </summary>
            None = -1,
            HideAll,
            ShowAll,
            HideOptional,
            Separator,
            TechnicalNames,
        }
        
        private bool _checkmark;

        public string Text { get; set; }

        public bool CheckMark
        {
            get { return _checkmark; }
            set
            {
                _checkmark = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
