// Stand-in for the office library's command bars: the toolbars and menus of an office program.
namespace Microsoft.Office.Core
{
    public partial interface _CommandBars : System.Collections.IEnumerable
    {
        int Count { get; }
        CommandBar this[object Index] { get; }
        CommandBar ActiveMenuBar { get; }
        CommandBar Add(object Name, object Position, object MenuBar, object Temporary);
        CommandBarControl FindControl(object Type, object Id, object Tag, object Visible);
        void ExecuteMso(string idMso);
        bool GetEnabledMso(string idMso);
        string GetLabelMso(string idMso);
        string GetScreentipMso(string idMso);
        string GetSupertipMso(string idMso);
    }
}
