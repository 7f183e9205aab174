using System.Windows.Input;

namespace BiControls.WarningPrompt.Interfaces
{
    /// <summary>
    /// Texts, title, image and middle-button visibility are settable, so one model can back any
    /// warning. The three commands have getters only, so the implementer fixes them.
    /// </summary>
    public interface IWarningDialogModel
    {
        /// <summary>
        /// Defines the text of the left button
        /// </summary>
        string LeftButtonText { get; set; }

        /// <summary>
        /// Defines the text of the middle button.
        /// Usually null if ShowMiddleButton = false
        /// </summary>
        string MiddleButtonText { get; set; }

        /// <summary>
        /// Defines the text of the right button
        /// </summary>
        string RightButtonText { get;  set; }

        /// <summary>
        /// Defines the warning dialog title
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Defines the warning dialog warning symbol (not read only because AIR uses a different warning symbol)
        /// </summary>
        string ImageId { get; set; }

        /// <summary>
        /// Defines the warning text.
        /// </summary>
        string WarningText { get; set; }

        /// <summary>
        /// Defines if the middle button should be visible
        /// </summary>
        bool ShowMiddleButton { get; set; }

        /// <summary>
        /// Defines the command to execute when the left button was pressed
        /// </summary>
        ICommand LeftButtonCommand { get;}

        /// <summary>
        /// Defines the command to execute when the middle button was pressed
        /// </summary>
        ICommand MiddleButtonCommand { get;}

        /// <summary>
        /// Defines the command to execute when the right button was pressed
        /// </summary>
        ICommand RightButtonCommand { get; }
    }
}
