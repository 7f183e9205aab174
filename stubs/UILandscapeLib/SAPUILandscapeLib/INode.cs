// Stand-in for the landscape library's INode: a folder holding items and further folders.
using System.Collections;

namespace SAPUILandscapeLib
{
    public interface INode
    {
        string Uuid { get; }

        string Name { get; }

        IEnumerable Items { get; }

        IEnumerable Nodes { get; }
    }
}
