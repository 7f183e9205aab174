using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Core.Main.Interfaces;
using Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.Core.Main.Factories
{
	/// ************************************************************************
	/// <summary>
	/// Factory for the CofWorksheet.
	/// </summary>
	/// ************************************************************************
	public class CofWorksheetFactory : ICofWorksheetFactory
	{
		/// <summary>
		/// One type manager and one events dispatcher are shared by every worksheet this factory
		/// creates.
		/// </summary>
		private CofWorksheetTypeManager CofWorksheetTypeManager { get; set; }
		private IExcelEventsDispatcher EventsDispatcher { get; set; }

		/// ********************************************************************
		/// <summary>
		/// Ctor setting <see cref="CofWorksheetTypeManager" />
		/// </summary>
		/// <param name="iCofWorksheetTypeManager">Injected instance of
		/// CofWorksheetTypeManager.</param>
		/// <param name="iEventsDispatcher">Injected instance of
		/// IExcelEventsDispatcher.</param>
		/// ********************************************************************
		public CofWorksheetFactory(CofWorksheetTypeManager iCofWorksheetTypeManager, IExcelEventsDispatcher iEventsDispatcher)
		{
			CofWorksheetTypeManager = iCofWorksheetTypeManager;
			EventsDispatcher = iEventsDispatcher;
		}

		#region ICofWorksheetFactory Members

		/// ********************************************************************
		/// <summary>
		/// <see cref="ICofWorksheetFactory.CreateCofWorksheet" />
		/// </summary>
		/// <param name="iXlWorksheet"><see cref="ICofWorksheetFactory.CreateCofWorksheet" /></param>
		/// <param name="iCofWorkook"><see cref="ICofWorksheetFactory.CreateCofWorksheet" /></param>
		/// <returns>
		/// Instance of <see cref="CofWorksheet" />.
		/// </returns>
		/// ********************************************************************
		public ICofWorksheet CreateCofWorksheet(Worksheet iXlWorksheet, ICofWorkbook iCofWorkook)
		{
			// No argument is checked here, so a null worksheet or workbook reaches the
			// CofWorksheet constructor as it stands.
			return new CofWorksheet(iXlWorksheet, iCofWorkook, CofWorksheetTypeManager, EventsDispatcher);
		}

		#endregion
	}
}
