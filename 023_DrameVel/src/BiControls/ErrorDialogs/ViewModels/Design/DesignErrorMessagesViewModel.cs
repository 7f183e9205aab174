/*
 * Supplies fixed sample data for designing the error messages view: four messages of error,
 * warning and success type, one of them with a long text, plus a details title and plain details
 * text. The commands stay null. The log-file and restart buttons are flagged visible, restart is
 * disabled, and the RTF details are left null.
 */
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows.Input;

using BiControls.ErrorDialogs.ViewModels.Interfaces;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;

using GalaSoft.MvvmLight;


namespace BiControls.ErrorDialogs.ViewModels.Design
{
    public class DesignErrorMessagesViewModel : ViewModelBase, IErrorMessagesViewModel
    {
        public ObservableCollection<CoMessage> MessageCollection { get; }

        public ICommand SelectionChangedCommand { get; }

        public string MessageDetailsTitle { get; set; }

        public string MessageDetailsUnformatted { get; set; }

        public string MessageDetailsRtf { get; set; }

        public bool ShowLogFile { get; } = true;

        public ICommand LogFileCommand { get; }

        public bool ShowRestart { get; } = true;

        public bool EnableRestart { get; }

        public ICommand RestartCommand { get; }

        public ICommand OkCommand { get; }


        public DesignErrorMessagesViewModel()
        {
            MessageCollection = new ObservableCollection<CoMessage>();
            MessageCollection.Add(new CoMessage("An error occurred.", null, CoeMessageType.Error));
            MessageCollection.Add(new CoMessage("That's a warning", null, CoeMessageType.Warning));
            MessageCollection.Add(new CoMessage("Successfully done!", null, CoeMessageType.Success));
            Thread.Sleep(10);
            MessageCollection.Add(new CoMessage(
                "And this is a very long text as a message text with lots of garbage in it and repeated again and again.",
                null, CoeMessageType.Success));

            // The title and details are plain auto properties, so setting them here raises no
            // change notification.
            MessageDetailsTitle = "[96b5-2f89-2a] General .net exception:";
            MessageDetailsUnformatted = "An error occurred and the callstack comes here...";
        }
    }
}
