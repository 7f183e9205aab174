using System.Collections.ObjectModel;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.common.messagehandling;

namespace BiControls.ErrorDialogs.ViewModels.Interfaces
{
    /// <summary>
    /// Interface for a view model that displays messages.
    /// </summary>
    internal interface IErrorMessagesViewModel
    {
        /// <summary>
        /// Gets the collection of messages
        /// </summary>
        ObservableCollection<CoMessage> MessageCollection { get; }

        /// <summary>
        /// Gets the command executed when the selected message changes.
        /// </summary>
        ICommand SelectionChangedCommand { get; }

        /// <summary>
        /// Gets the message details title.
        /// </summary>
        string MessageDetailsTitle { get; }

        /// <summary>
        /// Gets the message details as string without formatting.
        /// </summary>
        string MessageDetailsUnformatted { get; }

        /// <summary>
        /// Gets the message details as string with RTF formatting.
        /// </summary>
        string MessageDetailsRtf { get; }

        /// <summary>
        /// Gets the visibility of the Log File button.
        /// </summary>
        bool ShowLogFile { get; }

        /// <summary>
        /// Gets the command executed when the Log File button is pressed.
        /// </summary>
        ICommand LogFileCommand { get; }

        /// <summary>
        /// Gets the visibility of the Restart buttons
        /// </summary>
        bool ShowRestart { get; }

        /// <summary>
        /// Gest the enablement of the Restart buttons
        /// </summary>
        bool EnableRestart { get; }

        /// <summary>
        /// Gets the command executed when the Restart button is pressed.
        /// </summary>
        ICommand RestartCommand { get; }

        /// <summary>
        /// Gets the command executed when the OK button is pressed.
        /// </summary>
        ICommand OkCommand { get; }
    }
}
