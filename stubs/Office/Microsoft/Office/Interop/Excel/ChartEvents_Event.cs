// Stand-in for the office host's chart events: the events of a chart that the program subscribes to.
namespace Microsoft.Office.Interop.Excel
{
    public delegate void ChartEvents_ActivateEventHandler();

    public delegate void ChartEvents_DeactivateEventHandler();

    public interface ChartEvents_Event
    {
        event ChartEvents_ActivateEventHandler Activate;
        event ChartEvents_DeactivateEventHandler Deactivate;
    }
}
