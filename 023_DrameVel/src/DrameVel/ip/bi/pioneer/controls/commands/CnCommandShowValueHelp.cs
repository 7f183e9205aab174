/*
 * Shows a value help dialog listing members that can be appended to a filter. The members come
 * from a selector context provider, which is taken from the ContextProvider property if set,
 * otherwise derived from the first view's model. UpdateVisibleState uses the same lookup, so the
 * command is visible and enabled exactly when a provider can be found. The dialog runs inside a
 * WinForms DPI context block and a profiling span. It is parented to the supplied window handle
 * or, if none is given, to the office application window. Execution reports true only when the
 * dialog closes with OK.
 */
using BiControls.VariablePrompt.ViewModels;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.selector;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using IWin32Window = System.Windows.Forms.IWin32Window;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    /// <summary>
    /// Command to show a dialog with available members from a given dimension to be appended to a filter
    /// </summary>
    [Serializable]
    public class CnCommandShowValueHelp : CoCommandBase
    {
        [NonSerialized]
        private PromptsViewModel mPromptsViewModel = null;


        [NonSerialized]
        private ICrSelectorMemberContextProvider mContextProvider;

        /// <summary>
        /// Write-only through ParentHwnd; when left null, the office application's window handle is
        /// used as the dialog parent.
        /// </summary>
        [NonSerialized]
        private IntPtr? mParentHwnd;

        /// <summary>
        /// Filled with the characteristic's text on execution when a characteristic is available;
        /// otherwise it keeps its previous value.
        /// </summary>
        [NonSerialized]
        private string mTextUndoRedo = "";
        /// <summary>
        /// Unlike the NonSerialized fields above, this and the following plain fields survive
        /// serialization of the command.
        /// </summary>
        private string mTechnicalName;

        private string mContextProviderKey = "";
        public IntPtr? ParentHwnd
        {
            set => mParentHwnd = value;
        }

        private string mInputText = "";
        private string _dimensionMemberId;

        public CnCommandShowValueHelp(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {}

        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.controls.command.showValueHelp", -1, "Show ValueHelp");
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            // Not undoable, but marked as changing and as syncing comments and transferring plan
            // values around its execution.
            IsUndoable = false;
            IsChanging = true;
            IsContextDependent = false;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public ICrSelectorMemberContextProvider ContextProvider
        {
            get => mContextProvider;
            set => mContextProvider = value;
        }

        public string ContextProviderTag
        {
            get => mContextProviderKey;
            set => mContextProviderKey = value;
        }
        
        public string InputText
        {
            get => mInputText;
            set => mInputText = value;
        }

        public string TechnicalName
        {
            get => mTechnicalName;
            set => mTechnicalName = value;
        }

        public PromptsViewModel Parent
        {
            get => mPromptsViewModel;
            set => mPromptsViewModel = value;
        }

        public string DimensionMemberId
        {
            get => _dimensionMemberId;
            set => _dimensionMemberId = value;
        }


        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>Result if the execute was successful.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected override bool ExecuteCommand()
        {
            bool lIsOK = false;

            ICrSelectorMemberContextProvider lMembersContextProvider = null;
            // An explicitly assigned provider takes precedence over anything derived from the
            // current selection.
            if (mContextProvider != null)
            {
                lMembersContextProvider = mContextProvider;
            }
            else if (CommandContext?.FirstView?.ModelObject != null)
            {
                // The provider lookup uses this command's own processor.
                lMembersContextProvider = CrTypes.Instance.TryGetSelectorContextProvider(CommandContext.FirstView.ModelObject, CommandProcessor);
            }

            // Without a provider there is nothing to list, so no dialog is shown.
            if (lMembersContextProvider == null)
            {
                return false;
            }
            var lAxis = lMembersContextProvider.Characteristic;
            // Both the axis and its characteristic must be present before the text is read.
            if (lAxis?.Characteristic != null)
            {
                mTextUndoRedo = lAxis.Characteristic.getText();
            }

            // The dialog is created and shown entirely inside this block; the block is disposed
            // once the dialog has closed.
            using (new DefaultWinFormsDpiContextBlock(null))
            {
                var lDlg = new CnValueHelpControl();
                lDlg.MembersContextProvider = lMembersContextProvider;

                // The profiling span is null-safe, so the dialog still opens without a profiling
                // service. The handle is wrapped so the modal dialog gets a Win32 owner window.
                using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.AtDialog,
                "Show Value Help"))
                using (lDlg)
                {
                    // Show "Row/Column member" dialog
                    lIsOK = lDlg.ShowDialog(new CrWin32Window(mParentHwnd ?? (IntPtr)CnSession.Instance.OfficeApplication.Hwnd)) == DialogResult.OK;
                }
            }

            return lIsOK;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Both flags stay false unless a provider is found below.
            var lIsEnabled = false;
            var lIsVisible = false;

            ICrSelectorMemberContextProvider lContextProvider = null;
            if (mContextProvider != null)
            {
                lContextProvider = mContextProvider;
            }
            else if (iCommandContext?.FirstView?.ModelObject != null)
            {
                lContextProvider = CrTypes.Instance.TryGetSelectorContextProvider(iCommandContext.FirstView.ModelObject, CommandProcessor);
            }
            // Visibility, context-menu visibility and enabled state all depend only on whether a
            // provider could be resolved.
            if(lContextProvider != null)
            {
                lIsVisible = true;
                lIsEnabled = true;
            }

            Enabled = lIsEnabled;
            VisibleInContextMenu = lIsVisible;
            Visible = lIsVisible;
        }
    }
}
