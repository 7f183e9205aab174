namespace BiControls.UiServices
{
    /// <summary>
    /// The result has three states: true for the left button, false for the middle button and null
    /// for the right button. Test for null on its own, because casting a null bool? to bool throws.
    /// </summary>
    public interface IWarningDialogService
    {
        /// <summary>
        /// Opens the warning dialog
        /// </summary>
        /// <param name="warningText">Defines the warning text</param>
        /// <param name="warningTitle">Defines the warning title</param>
        /// <param name="showMiddleButton">Defines if the middle button should be visible</param>
        /// <param name="leftButtonText">Defines the text of the left button</param>
        /// <param name="middleButtonText">Defines the text of the middle button</param>
        /// <param name="rightButtonText">Defines the text of the right button</param>
        /// <returns>true = the left button was pressed|false = the middle button was pressed|null = the right button was pressed</returns>
        bool? ShowWarning(string warningText,
            string warningTitle = null,
            bool showMiddleButton = false,
            string leftButtonText = null,
            string middleButtonText = null,
            string rightButtonText = null);
    }
}
