using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Core.Main.Interfaces;
using System;

using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Core.Main.Factories
{
	/// ************************************************************************
	/// <summary>
	/// Factory for the CofWorkbook.
	/// </summary>
	/// ************************************************************************
	public class CofWorkbookFactory : ICofWorkbookFactory
	{
		/// <summary>
		/// Both factories are kept for the life of this factory and handed unchanged to every
		/// workbook it creates, so all workbooks share the same instances.
		/// </summary>
		private ICofWorksheetFactory WorksheetFactory { get; set; }
		private IPluginsTaskFactory PluginsTaskFactory { get; set; }

		/// ********************************************************************
		/// <summary>
		/// Ctor setting <see cref="WorksheetFactory" />
		/// </summary>
		/// <param name="iWorksheetFactory">Injected factory for a CofWorksheet.</param>
		/// <param name="iPluginsTaskFactory">Injected factory for a PluginsTask.</param>
		/// ********************************************************************
		public CofWorkbookFactory(ICofWorksheetFactory iWorksheetFactory, IPluginsTaskFactory iPluginsTaskFactory)
		{
			WorksheetFactory = iWorksheetFactory;
			PluginsTaskFactory = iPluginsTaskFactory;
		}

		#region ICofWorkbookFactory Members

		/// ********************************************************************
		/// <summary>
		/// Create an instance of <see cref="CofWorkbook" />
		/// </summary>
		/// <param name="id">Id of the created <see cref="ICofWorkbook" />
		/// workbook. Must not be <c>null</c>, empty or whitespace.</param>
		/// <returns>Instance of <see cref="CofWorkbook" />.</returns>
		/// ********************************************************************
		public ICofWorkbook CreateCofWorkbook(string id)
		{
			// Whitespace-only ids are rejected as well as null and empty ones, even though the
			// message names only null and empty.
			if (string.IsNullOrWhiteSpace(id))
			{
				throw new ArgumentException("Value cannot be null or empty.", nameof(id));
			}

			// The check on id is the only validation; null factories are passed on to the workbook
			// as they stand.
			return new CofWorkbook(id, WorksheetFactory, PluginsTaskFactory);
		}

		#endregion
	}
}
