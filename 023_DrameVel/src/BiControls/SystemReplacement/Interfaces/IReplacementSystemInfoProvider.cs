/*
 * Declares a provider of replacement system entries that exposes them as a bindable collection,
 * with a WPF owner object, remote and logon flags, and logon and reset operations.
 */
using System.Collections.ObjectModel;
using System.Windows;
using BiControls.SystemReplacement.ViewModel;

namespace BiControls.SystemReplacement.Interfaces
{
    public interface IReplacementSystemInfoProvider
    {
        string Name { get; }

        DependencyObject Owner { get; set; }

        bool HasSystemEntries { get; }

        ObservableCollection<SystemInfoViewModel> SystemEntries { get; }

        bool IsRemote { get; }

        bool IsLoggedOn { get; }

        void Logon();

        void Reset();
    }
}
