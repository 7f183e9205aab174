/*
 * Base for view models implementing INotifyPropertyChanged; derived classes announce a changed
 * property by name to any subscribers.
 */
using System.ComponentModel;

namespace dramevel.ip.bi.pioneer.core.models
{
    public abstract class CrWPFModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
