using DrameVel.Cof.Core.Serializing;
using DrameVel.Cof.Interfaces.Plugin;
using Microsoft.CSharp.RuntimeBinder;
using System.Collections.Generic;

namespace DrameVel.Cof.Core.Plugin
{
    /// <summary>
    /// Interface for a plugin dictionary
    /// </summary>
    public interface IPluginDictionary
    {

        /// <summary>
        /// The plugins
        /// </summary>
        IReadOnlyDictionary<string, IPlugin> Plugins { get; }

    }
}
