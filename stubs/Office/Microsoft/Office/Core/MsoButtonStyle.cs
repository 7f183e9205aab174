// Stand-in for the office host's MsoButtonStyle enum: how a command bar button shows its caption and picture; the program copies it by number.
namespace Microsoft.Office.Core
{
    public enum MsoButtonStyle
    {
    }
}
