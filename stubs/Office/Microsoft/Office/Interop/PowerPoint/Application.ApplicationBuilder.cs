// Stand-in for the office host's presentation Application type: the members the application builder calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Application
    {
        object Run(string macroName, ref object[] safeArrayOfParams);
    }
}
