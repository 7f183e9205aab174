using DrameVel.Cof.Core.Plugin;

namespace DrameVel.Cof.Core.Plugin
{
    /// <summary>
    /// A resolver to resolve plugin assemblies located in 
    /// additional folders.
    /// </summary>
    public interface IPluginAssemblyResolver
    {

        /// <summary>
        /// Add additional assembly resolution folder.
        /// </summary>
        /// <param name="iFolder">folder to add</param>
        void AddFolder(string iFolder);
    }
}
