// Stand-in for the office host's MsoButtonState enum: whether a command bar button is pressed.
namespace Microsoft.Office.Core
{
    public enum MsoButtonState
    {
        msoButtonUp = 0,
        msoButtonDown = -1,
    }
}
