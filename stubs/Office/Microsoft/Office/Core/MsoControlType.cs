// Stand-in for the office host's MsoControlType enum: the kind of a command bar control.
namespace Microsoft.Office.Core
{
    public enum MsoControlType
    {
        msoControlButton = 1,
        msoControlPopup = 10,
    }
}
