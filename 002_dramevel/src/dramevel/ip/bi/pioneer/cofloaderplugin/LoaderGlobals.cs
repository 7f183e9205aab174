using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace dramevel.ip.bi.pioneer.cofloaderplugin
{
    /// <summary>
    /// Holds host references shared by the loader plugin; the properties start as null and stay so
    /// until something assigns them.
    /// </summary>
    public class LoaderGlobals
    {
        /// <summary>
        ///  COF app
        /// </summary>
        public static ICofApplication CofApplication { get; set; }

        /// <summary>
        /// do not use this variable as global in any of the VBA plugins. So we
        /// do it for each plugin seperately
        /// </summary>
        public static Microsoft.Office.Interop.Excel.Application ExcelApplication { get; set; }

        /// <summary>
        /// Powerpoint Application
        /// </summary>
        public static Microsoft.Office.Interop.PowerPoint.Application PptApplication { get; set; }

        /// <summary>
        /// One shared instance, created when the class is first used and never replaced.
        /// </summary>
        public static readonly AoWorksheetType AoWorksheetType = new AoWorksheetType();
    }
}
