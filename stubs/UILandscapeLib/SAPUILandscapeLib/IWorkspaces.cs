// Stand-in for the landscape library's IWorkspaces: the workspaces of the landscape.
using System.Collections;
using System.Collections.Generic;

namespace SAPUILandscapeLib
{
    public interface IWorkspaces : IEnumerable
    {
        int Count { get; }
    }

    internal class Workspaces : IWorkspaces
    {
        private readonly List<IWorkspace> _workspaces;

        internal Workspaces(List<IWorkspace> workspaces) => _workspaces = workspaces;

        public int Count => _workspaces.Count;

        public IEnumerator GetEnumerator() => _workspaces.GetEnumerator();
    }
}
