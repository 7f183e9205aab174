// Stand-in for the landscape library's ILandscape: the loaded landscape file.
using System.Collections.Generic;

namespace SAPUILandscapeLib
{
    public interface ILandscape
    {
        void Load();

        bool LandscapeFormatEnabled { get; }

        IWorkspaces Workspaces { get; }

        IEnumerable<MessageServer> MessageServers { get; }
    }
}
