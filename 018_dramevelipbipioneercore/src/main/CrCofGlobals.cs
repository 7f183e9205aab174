/*
 * Holds process-wide static references to application services, which are assigned from outside
 * and read anywhere without an instance.
 */
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Ppt;
using DrameVel.Cof.Interfaces.Profiling;
using DrameVel.Cof.Interfaces.COM;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Utils;
using DrameVel.Cof.Interfaces.Connection;

namespace dramevel.ip.bi.pioneer.core.main
{   
    public class CrCofGlobals
    {
        public static ICofApplication CofApplication { get; set; }
        /// <summary>
        /// The Excel and PowerPoint views are not stored; each read casts the current
        /// CofApplication, so they are null when it lacks that interface and follow any
        /// reassignment.
        /// </summary>
        public static ICofExcelApplication CofExcelApplication { get { return CofApplication as ICofExcelApplication; } }
        public static ICofPptApplication CofPptApplication { get { return CofApplication as ICofPptApplication; } }
        public static IBwConnectionManager BwConnectionManager { get; set; }
        public static IBwSessionProvider BwSessionProvider { get; set; }
        public static IConnectionService ConnectionService { get; set; }
        public static IReleaseInfo ReleaseInfo { get; set; }
        public static IProfilingService ProfilingService { get; set; }
        public static IComService ComService { get; set; }
        public static ICofExcelOpenWorkbook CofExcelOpenWorkbook { get; set; }
    }
}
