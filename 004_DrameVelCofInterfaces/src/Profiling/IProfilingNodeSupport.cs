using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// Recursive Node-Structure for module profiling which can provide internal 
    /// tasks and treeview support
    /// </summary>
    public interface IProfilingNodeSupport
    {
        /// <summary>
        /// Root-node for the main thread
        /// </summary>
        IListenerNode RootNodeMainThread { get; }

        /// <summary>
        /// All root-nodes contained in this listener
        /// </summary>
        List<IListenerNode> AllRootNodes { get; }
    }
}
