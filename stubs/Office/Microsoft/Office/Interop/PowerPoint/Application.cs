// Stand-in for the office host's type of this name: only the members the program calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Application
    {
    }
}
