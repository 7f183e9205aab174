/*
 * Reports whether the active Excel workbook is protected, working out the answer once and caching
 * it until Reset is called. Subclasses supply the protection mode and the action rule and register
 * themselves through SetInstance, which is what Instance returns; until then Instance is null.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.services;

namespace dramevel.ip.bi.pioneer.core.utils
{
    public abstract class ProtectionCheck
    {
        private static ProtectionCheck _instance;

        private bool _isProtectionChecked;
        private bool _hasProtection;

        public abstract ProtectionMode GetCurrentProtectionMode();

        public abstract bool IsActionAllowed();

        protected ProtectionCheck()
        {
        }

        public static ProtectionCheck Instance
        {
            get { return _instance; }
        }

        protected static void SetInstance(ProtectionCheck instance)
        {
            _instance = instance;
        }

        public bool ExistsProtection()
        {
            if ( !_isProtectionChecked )
            {
                CheckProtection();
            }

            return _hasProtection;
        }

        private void CheckProtection()
        {
            bool protected_ = false;
            // The check runs only when CofPptApplication is null and CofExcelApplication is set;
            // otherwise the result is false. A protected workbook, or at least one protected
            // sheet, counts as protection.
            if ( CrCofGlobals.CofPptApplication == null && CrCofGlobals.CofExcelApplication != null )
            {
                var app = CrCofGlobals.CofExcelApplication;
                var protS = app.ProtectionService;
                protected_ = protS.ActiveWorkbookIsProtected();
                if ( !protected_ )
                {
                    protected_ = protS.GetProtectedSheets(app.ActiveWorkbook).Count > 0;
                }
            }

            _isProtectionChecked = true;
            _hasProtection = protected_;
        }

        /// <summary>
        /// Clears only the checked flag, so the next ExistsProtection call checks again.
        /// </summary>
        public void Reset()
        {
            _isProtectionChecked = false;
        }
    }
}
