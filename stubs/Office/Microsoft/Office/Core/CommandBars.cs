// Stand-in for the office library's CommandBars type: the command bars of an office program.
namespace Microsoft.Office.Core
{
    public partial interface CommandBars : _CommandBars
    {
    }
}
