/*
 * Opens a modal list of profiling statistics for the model in the command's context, owned by the
 * Office window. Visibility follows the profiling setting in the utilities configuration. The
 * command is enabled only for a model that has a connectivity context and a master system alias.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.statistics;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandShowStatistics : CoCommandBase
    {
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.control.command.showStatistics", -1, CoLanguageOptions.GetLocalizedText("cmd.Statistics", "Show Workbook Profiling Statistics..."));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            // The command starts disabled, and UpdateVisibleState enables it once the context
            // qualifies.
            Enabled = false;
            IsUndoable = false;
            IsContextDependent = true;

            IsStatisticsApplicationStep = false;
        }

        public CnCommandShowStatistics(CoCommandProcessor iCommandProcessor)
            : base((ICoCommandProcessor)iCommandProcessor)
        { }
        public CnCommandShowStatistics(CoCommandBase iCommand)
            : base(iCommand)
        { }

        /// <summary>
        /// Shows the statistics control.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            CrModelApplication crModelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
            if (null == crModelApplication)
                return false;

            // The dialog is created, shown and disposed inside a default WinForms DPI context
            // block, and disposal happens after ShowDialog returns.
            using (new DefaultWinFormsDpiContextBlock(null))
            {
                CnStatisticsListControl statsListControl = new CnStatisticsListControl();
                statsListControl.Fill(crModelApplication);
                // The wrapped Office window handle becomes the owner of the modal dialog.
                statsListControl.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
                statsListControl.Dispose();
            }

            // The session's stored-exception check runs only after the dialog closes; if it
            // throws, true is not returned.
            CnSession.Instance.CheckThrowStoredException();
            return true;
        }

        /// <summary>
        /// Updates the control's visible state.
        /// </summary>
        /// <param name="iCommandContext">specifies the context of this command</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // The configuration is read anew on each update, so a changed profiling setting takes
            // effect on the next refresh.
            Visible = new UtilitiesConfiguration().Profiling.Value;

            CrModelApplication crModelApplication = CrTypes.Instance.TryGetCrModelApplication(iCommandContext.FirstView.ModelObject);
            // If any of the three links is missing, the command is disabled, but Visible stays as
            // set above.
            if (crModelApplication == null || crModelApplication.ConnectivityContext == null || crModelApplication.ConnectivityContext.MasterSystemAlias == null)
            {
                this.Enabled = false;
                return;
            }
            this.Enabled = true;
        }
    }
}
