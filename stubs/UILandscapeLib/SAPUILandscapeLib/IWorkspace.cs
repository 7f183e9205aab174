// Stand-in for the landscape library's IWorkspace: a top-level folder of the landscape.
namespace SAPUILandscapeLib
{
    public interface IWorkspace : INode
    {
    }
}
