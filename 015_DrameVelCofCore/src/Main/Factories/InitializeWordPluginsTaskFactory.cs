using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks;
using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Interfaces.Word;

namespace DrameVel.Cof.Core.Main.Factories
{
	/// ************************************************************************
	/// <summary>
	/// Factory for <see cref="InitializeWordPluginsTask" />
	/// </summary>
	/// ************************************************************************
	public partial class InitializeWordPluginsTaskFactory : IInitializeWordPluginsTaskFactory
	{
		/// <summary>
		/// CofWordApplication lives in the other part of this partial class; only the dictionary is
		/// declared here.
		/// </summary>
		private IPluginDictionary PluginDictionary { get; set; }
		private ICofWordApplication CofWordApplication { get; set; }

		/// ********************************************************************
		/// <summary>
		/// sets <see cref="PluginDictionary" />
		/// </summary>
		/// <param name="pluginDictionary">Injected instance of
		/// <see cref="IPluginDictionary" />.</param>
		/// <param name="cofWordApplication">Injected instance of
		/// <see cref="ICofWordApplication" />.</param>
		/// ********************************************************************
		public InitializeWordPluginsTaskFactory(IPluginDictionary pluginDictionary, ICofWordApplication cofWordApplication)
		{
			PluginDictionary = pluginDictionary;
			CofWordApplication = cofWordApplication;
		}

		#region IInitializeWordPluginsTaskFactory Members

		/// ********************************************************************
		/// <summary>
		/// Factory method for <see cref="CreateInitializeWordPluginsTask" />
		/// </summary>
		/// <returns>Instance of <see cref="InitializeWordPluginsTask" />.</returns>
		/// ********************************************************************
		public IInitializeWordPluginsTask CreateInitializeWordPluginsTask()
		{
			// Each call returns a new task that shares the dictionary and application given to the
			// constructor.
			return new InitializeWordPluginsTask(PluginDictionary, CofWordApplication);
		}

		#endregion
	}
}
