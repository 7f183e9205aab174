using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks;
using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Core.Main.Factories
{
	/// ************************************************************************
	/// <summary>
	/// Factory for <see cref="InitializeExcelPluginsTask" />
	/// </summary>
	/// ************************************************************************
	public partial class InitializeExcelPluginsTaskFactory : IInitializeExcelPluginsTaskFactory
	{
		/// <summary>
		/// The application property set in the constructor belongs to the other part of this
		/// partial class.
		/// </summary>
		private IPluginDictionary PluginDictionary { get; set; }
		private ICofExcelApplication CofExcelApplication { get; set; }
		private CofWorksheetTypeManager WorksheetTypeManager { get; set; }

		/// ********************************************************************
		/// <summary>
		/// sets <see cref="PluginDictionary" />
		/// </summary>
		/// <param name="pluginDictionary">Injected instance of
		/// <see cref="IPluginDictionary" />.</param>
		/// <param name="cofExcelApplication">Injected instance of
		/// <see cref="ICofExcelApplication" />.</param>
		/// <param name="worksheetTypeManager">Injected instance of
		/// <see cref="CofWorksheetTypeManager" />.</param>
		/// ********************************************************************
		public InitializeExcelPluginsTaskFactory(IPluginDictionary pluginDictionary, ICofExcelApplication cofExcelApplication, CofWorksheetTypeManager worksheetTypeManager)
		{
			PluginDictionary = pluginDictionary;
			CofExcelApplication = cofExcelApplication;
			WorksheetTypeManager = worksheetTypeManager;
		}

		#region IInitializeExcelPluginsTaskFactory Members

		/// ********************************************************************
		/// <summary>
		/// Factory method for <see cref="CreateInitializeExcelPluginsTask" />
		/// </summary>
		/// <returns>Instance of <see cref="InitializeExcelPluginsTask" />.</returns>
		/// ********************************************************************
		public IInitializeExcelPluginsTask CreateInitializeExcelPluginsTask()
		{
			// Each call builds a new task, but all tasks share the dictionary, application and
			// type manager injected at construction.
			return new InitializeExcelPluginsTask(PluginDictionary, CofExcelApplication, WorksheetTypeManager);
		}

		#endregion
	}
}
