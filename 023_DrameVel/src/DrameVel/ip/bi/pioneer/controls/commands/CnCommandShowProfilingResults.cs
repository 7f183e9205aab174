/*
 * Opens a modal profiling results dialog bound to the main-thread root node of the profiling
 * listener registered as "AoDefaultProfilingListener". It runs only when the first view's model
 * belongs to a model application and a profiling service is available. It returns false as soon as
 * any of these pieces is missing. After the dialog closes, it runs the session's stored-exception
 * check and reports success.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.main;
using DrameVel.Cof.CoreExt.UI.ClientProfiling.ViewModels;
using DrameVel.Cof.CoreExt.UI.ClientProfiling.Views;
using DrameVel.Cof.Interfaces.Profiling;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    /// <summary>
    /// Shows profiling results dialig	
    /// </summary>
    [System.Serializable]
    public class CnCommandShowProfilingResults : CoCommandBase
    {
        #region Command Members

        /// <summary>
        /// Local initialization
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.control.command.showProfiling", -1, "Profiling");
        }

        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            base.Visible = true;
            // Starts disabled; the flags below keep it out of undo and out of statistics
            // application steps.
            base.Enabled = false;
            IsUndoable = false;
            IsContextDependent = true;
            IsStatisticsApplicationStep = false;
        }

        public CnCommandShowProfilingResults(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        { }

        public CnCommandShowProfilingResults(CoCommandBase command)
            : base(command)
        { }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>Result if the execute was successful.</returns>
        protected override bool ExecuteCommand()
        {
            // Requires that the selected view's model can be resolved to a model application.
            if (CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject) == null)
            {
                return false;
            }

            if (CrCofGlobals.CofApplication.ProfilingService == null)
            {
                return false;
            }

            // get AoDefaultProfilingListener
            var lProfilingListener = CrCofGlobals.CofApplication.ProfilingService?.GetListener("AoDefaultProfilingListener") as IProfilingNodeSupport;
            // The listener must support profiling nodes; the "as" cast yields null for any other
            // listener type, which ends the command with false.
            if (lProfilingListener == null)
            {
                return false;
            }

            IListenerNode lMainNode = lProfilingListener.RootNodeMainThread;
            if (lMainNode == null)
            {
                return false;
            }
            // The control is disposed when the using block ends, after the modal dialog has
            // closed.
            using (ClientProfilingListControl lControl = new ClientProfilingListControl())
            {
                ClientProfilingListControlViewModel lProfVM = new ClientProfilingListControlViewModel();
                lProfVM.Initialize(lMainNode);
                lControl.DataContext = lProfVM;
                // Makes the office window the dialog's owner, so the dialog stays tied to that
                // window.
                lControl.SetOfficeWindowAsOwner = true;
                
                // The time the dialog is open is recorded as an AtDialog profiling span; with no
                // profiling service the expression is null, which a using statement accepts.
                using (CrCofGlobals.CofApplication?.ProfilingService?.Start(
                this, ProfilingTimeType.AtDialog, "Show Profiling Results Dialog"))
                {
                    lControl.ShowDialog();
                }
            }

            // Runs only after a successful display, before true is returned.
            CnSession.Instance.CheckThrowStoredException();
            return true;
        }

        #endregion Command Members 
    }
}
