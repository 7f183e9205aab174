// Stand-in for the office library's CommandBarControls type: the controls of a command bar or menu.
namespace Microsoft.Office.Core
{
    public partial interface CommandBarControls : System.Collections.IEnumerable
    {
        int Count { get; }
        CommandBarControl this[object Index] { get; }
        CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary);
    }
}
