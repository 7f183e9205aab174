using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.main;

namespace Program.Tests.BiExcelBase
{
    /// <summary>
    /// The spreadsheet part's session as the add-in sets it up, with the core's default services
    /// for the query engine.
    /// </summary>
    public class SpreadsheetSession : EaSession
    {
        private SpreadsheetSession()
        {
            BicsApplicationProperties = dramevel.ip.bi.pioneer.core.main.Utils.ApplicationProperties.BicsDefaultProperties;
        }

        public static void Start()
        {
            if (!(CrSession.Instance is SpreadsheetSession))
            {
                CrSession.SetInstance(new SpreadsheetSession());
                CrCofGlobals.CofApplication = InterfaceFake<DrameVel.Cof.Interfaces.Excel.ICofExcelApplication>.Of(new FakeCofExcelApplication());
            }
        }
    }
}
