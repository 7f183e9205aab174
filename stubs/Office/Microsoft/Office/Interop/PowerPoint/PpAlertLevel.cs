// Stand-in for the office host's PpAlertLevel enum: which alerts the program shows.
namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpAlertLevel
    {
        ppAlertsNone = 1,
        ppAlertsAll = 2,
    }
}
