namespace dramevel.ip.bi.pioneer.excel.utils
{
    using System.Linq;
    using dramevel.ip.bi.pioneer.cofloaderplugin;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.utils;

    /// <summary>
    /// This class provides methods to check for protection when planning via native Excel application
    /// </summary>
    public class EaProtectionCheck : ProtectionCheck
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="EaProtectionCheck"/> class from being created.
        /// </summary>
        private EaProtectionCheck()
        {                   
        }

        /// <summary>
        /// Initializes the ProtectionCheck instance.
        /// </summary>
        public static void Initialize()
        {
            SetInstance(new EaProtectionCheck());
        }

        /// <summary>
        /// Retrieves the current protection mode.
        /// </summary>
        /// <returns>protection mode which can be NONE, BEx or BW</returns>
        public override ProtectionMode GetCurrentProtectionMode()                                
        {
            // Protection on sheets decides the mode only inside Excel; when a PowerPoint
            // application is present, or Excel is absent, the mode is NONE.
            if (!ExistsProtection())
            {
                return ProtectionMode.NoProtection;
            }
           
            if (CrCofGlobals.CofPptApplication == null && CrCofGlobals.CofExcelApplication != null)
            {
                var application = CrCofGlobals.CofExcelApplication;
                // A single protected sheet of worksheet type AoWorksheetType makes the whole
                // workbook count as BEx-protected; other protected sheets give BW.
                if (application.ProtectionService.GetProtectedSheets(application.ActiveWorkbook).Any(x => x.WorksheetType.GetType() == typeof(AoWorksheetType)))
                {
                    return ProtectionMode.OwnedSheetsProtected;
                }

                return ProtectionMode.OnlyNotOwnedSheetsProtected;
            }
            
            return ProtectionMode.NoProtection;
        }

        /// <summary>
        /// Returns a flag if the current action is allowed.
        /// </summary>
        /// <returns>true or false</returns>
        public override bool IsActionAllowed()
        {
            ProtectionMode protectionMode = GetCurrentProtectionMode();
            // Only BEx protection blocks the action. Adding a ProtectionMode value without a case
            // here makes this method throw.
            switch (protectionMode)
            {
                case ProtectionMode.NoProtection:
                    {
                        return true;
                    }
                case ProtectionMode.OnlyNotOwnedSheetsProtected:
                    {
                        return true;
                    }
                case ProtectionMode.OwnedSheetsProtected:
                    {
                        return false;
                    }

                default:
                    throw new System.ArgumentException(protectionMode.ToString());                             
            }
        }
    }
}
