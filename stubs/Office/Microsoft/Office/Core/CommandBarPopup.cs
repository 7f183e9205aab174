// Stand-in for the office library's CommandBarPopup type: a menu of a command bar.
namespace Microsoft.Office.Core
{
    public partial interface CommandBarPopup : CommandBarControl
    {
        CommandBar CommandBar { get; }
        CommandBarControls Controls { get; }
    }
}
