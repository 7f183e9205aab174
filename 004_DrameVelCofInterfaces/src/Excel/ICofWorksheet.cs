/*
 * Wraps one worksheet, held untyped as object, together with its type, owning workbook, custom
 * properties and stored configuration.
 */
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Excel;


namespace DrameVel.Cof.Interfaces.Excel
{
    public interface ICofWorksheet
    {

        object Worksheet { get; }

        ICofWorksheetType WorksheetType { get; set; }

        ICofWorkbook CofWorkbook { get; }

        ICofCustomProperties CustomProperties { get; }


        /// <summary>
        /// Lists the types that this sheet's current type may change to.
        /// </summary>
        IList<ICofWorksheetType> GetTransitionnableWorksheetTypes();

        ICofWorksheetConfiguration Configuration { get; }

        void SaveConfiguration();
    }


}
