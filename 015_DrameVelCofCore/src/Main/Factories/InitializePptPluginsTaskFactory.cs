using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks;
using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Interfaces.Ppt;

namespace DrameVel.Cof.Core.Main.Factories
{
	/// ************************************************************************
	/// <summary>
	/// Factory for <see cref="InitializePptPluginsTask" />
	/// </summary>
	/// ************************************************************************
	public partial class InitializePptPluginsTaskFactory : IInitializePptPluginsTaskFactory
	{
		/// <summary>
		/// CofPptApplication lives in the other part of this partial class; only the dictionary is
		/// declared here.
		/// </summary>
		private IPluginDictionary PluginDictionary { get; set; }
		private ICofPptApplication CofPptApplication { get; set; }

		/// ********************************************************************
		/// <summary>
		/// sets <see cref="PluginDictionary" />
		/// </summary>
		/// <param name="pluginDictionary">Injected instance of
		/// <see cref="IPluginDictionary" />.</param>
		/// <param name="cofPptApplication">Injected instance of
		/// <see cref="ICofPptApplication" />.</param>
		/// ********************************************************************
		public InitializePptPluginsTaskFactory(IPluginDictionary pluginDictionary, ICofPptApplication cofPptApplication)
		{
			PluginDictionary = pluginDictionary;
			CofPptApplication = cofPptApplication;
		}

		#region IInitializePptPluginsTaskFactory Members

		/// ********************************************************************
		/// <summary>
		/// Factory method for <see cref="CreateInitializePptPluginsTask" />
		/// </summary>
		/// <returns>Instance of <see cref="InitializePptPluginsTask" />.</returns>
		/// ********************************************************************
		public IInitializePptPluginsTask CreateInitializePptPluginsTask()
		{
			// Each call returns a new task that shares the dictionary and application given to the
			// constructor.
			return new InitializePptPluginsTask(PluginDictionary, CofPptApplication);
		}

		#endregion
	}
}
