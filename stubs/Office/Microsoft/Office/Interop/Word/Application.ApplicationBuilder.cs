// Stand-in for the office host's word processor Application type: the members the application builder calls.
namespace Microsoft.Office.Interop.Word
{
    public partial interface Application
    {
        object Run(string macroName, ref object varg1);
    }
}
