// Stand-in for the office host's PpColorSchemeIndex enum: a colour of a colour scheme.
namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpColorSchemeIndex
    {
        ppBackground = 1,
        ppFill = 5,
    }
}
