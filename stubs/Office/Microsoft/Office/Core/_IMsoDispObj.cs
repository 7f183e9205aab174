// Stand-in for the office host's type of this name: only the members the program calls.
namespace Microsoft.Office.Core
{
    public interface _IMsoDispObj
    {
    }

    public interface _IMsoOleAccDispObj : _IMsoDispObj
    {
    }
}
