using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using DrameVel.Cof.Interfaces.Office;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandCofRefreshAll : CoCommandBase
    {
        /// <summary>
        /// Initializes a new instance of the CrCommandCofRefreshAll class with the input processor.
        /// </summary>
        /// <param name="iCommandProcessor">The command processor</param>
        public CrCommandCofRefreshAll(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        /// <summary>
        /// Initializes a new instance of the CrCommandCofRefreshAll class with the input command.
        /// </summary>
        /// <param name="iCommand">Command to be initialized</param>
        public CrCommandCofRefreshAll(
            CoCommandBase iCommand)
            : base(iCommand)
        { }

        /// <summary>
        /// Initializes the command
        /// </summary>
        protected override void Init()
        {
            var name = "dramevel.ip.bi.pioneer.core.command.cofrefresh";
            int iIconID = -1;
            string t = CoLanguageOptions.GetLocalizedText("btn.xl.rb.dc.ref.lbl", "Refresh All");
            Init(name, iIconID, t);
        }

        /// <summary>
        /// Initializes the command
        /// </summary>
        /// <param name="iName">Name of the command</param>
        /// <param name="iIconId">Icon id for command</param>
        /// <param name="iText">Text of command</param>
        override protected void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsUndoable = false;
            Visible = true;
            IsContextDependent = false;
            Enabled = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
            IsChanging = true;
            IsInvalidatingNewLinesContent = false;
            IsCheckingNewLinesValuesTransfer = true;
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <returns>True, if the command is executed</returns>
        protected override bool ExecuteCommand()
        {
            // Only Excel and PowerPoint hosts are handled; any other host returns false without
            // refreshing.
            if (CrCofGlobals.CofApplication.OfficeApplication == OfficeApplicationEnum.Excel)
            {
                // With no open workbook there is nothing to refresh, so the command reports
                // failure instead of throwing.
                if (CrCofGlobals.CofExcelApplication.ActiveWorkbook == null)
                {
                    return false;
                }

                ((ICofDocument)CrCofGlobals.CofExcelApplication.ActiveWorkbook).RefreshAll(false, null);
                // Success is reported once RefreshAll has been called, whatever the refresh itself
                // achieved.
                return true;
            }

            if (CrCofGlobals.CofApplication.OfficeApplication == OfficeApplicationEnum.PowerPoint)
            {
                if (CrCofGlobals.CofPptApplication.ActivePresentation == null)
                {
                    return false;
                }

                ((ICofDocument)CrCofGlobals.CofPptApplication.ActivePresentation).RefreshAll(false, null);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Updates the enabled and visible state
        /// </summary>
        public override void UpdateVisibleState()
        {
            // Enabled only when the active document of the current host has content; in other
            // hosts, or without an active document, it stays disabled.
            bool isEnabled = false;

            if (CrCofGlobals.CofApplication.OfficeApplication == OfficeApplicationEnum.Excel)
            {
                if(CrCofGlobals.CofExcelApplication.ActiveWorkbook != null)
                {
                    isEnabled = ((ICofDocument)CrCofGlobals.CofExcelApplication.ActiveWorkbook).HasContent();
                }
            }
            else if (CrCofGlobals.CofApplication.OfficeApplication == OfficeApplicationEnum.PowerPoint)
            {
                if (CrCofGlobals.CofPptApplication.ActivePresentation != null)
                {
                    isEnabled = ((ICofDocument)CrCofGlobals.CofPptApplication.ActivePresentation).HasContent();
                }
            }

            Enabled = isEnabled;
            // Always visible in the ribbon, never in the context menu, even when disabled.
            Visible = true;

            VisibleInContextMenu = false;
        }
    }
}
