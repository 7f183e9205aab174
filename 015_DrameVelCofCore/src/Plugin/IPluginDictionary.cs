using DrameVel.Cof.Core.Serializing;
using DrameVel.Cof.Interfaces.Plugin;
using Microsoft.CSharp.RuntimeBinder;
using System.Collections.Generic;
using DrameVel.Cof.Core.Registration;
using DrameVel.Cof.Core.Resources;
using DrameVel.Cof.Interfaces.Search;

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
