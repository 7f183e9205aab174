/*
 * Applies a style set to the workbook behind the current view and supports undo and redo.
 * ExecuteCommand unlocks the workbook and stops with a warning if any worksheet has protected
 * contents. It then shows a dialog to pick a set, unless StyleSet was assigned beforehand, records
 * the current set, and calls ApplyStyle, which updates the workbook's styles runtime with screen
 * updating turned off. If the user ticked set-as-default, it also makes the set the styles
 * manager's default, remembering the old default, and asks each data provider to redisplay. Undo
 * and Redo reapply the remembered old or new set to the session's active workbook through
 * ApplyStyle.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;

using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.formatting.controls;
using dramevel.ip.bi.pioneer.core.office;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Class to execute a command for apply styles set
    /// </summary>
    [Serializable()]
    public class EaCommandApplyStyleSet : CoCommandBase
    {
        /// <summary>
        /// The set to apply. It is kept after execution so Redo and UndoRedoDisplayText can use it;
        /// if it is assigned before ExecuteCommand runs, the selection dialog is skipped.
        /// </summary>
        private EaStyleSet mStyleSet = null;

        /// <summary>
        /// Recorded just before the new set is applied. While it is null, Undo returns false and
        /// Redo reapplies nothing.
        /// </summary>
        private EaStyleSet mOldStyleSet;
        /// <summary>
        /// Filled only when the dialog's set-as-default option was chosen; Undo and Redo change the
        /// manager's default only when it is non-null.
        /// </summary>
        private EaStyleSet mOldDefaultStyleSet;

        /// <summary>
        /// Initialized the comand
        /// </summary>
        protected override void Init()
        {
            Init(CoSharedConstants.ApplyStyleSet, -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.applyStyleSet", "Apply Style Set..."));
        }

        /// <summary>
        /// Initialized the command
        /// </summary>
        /// <param name="iName">unique name of the command</param>
        /// <param name="iIconId">icon id referring to a concrete image id</param>
        /// <param name="iText">display text</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            Visible = true;
            IsForcingExecution = false;
            IsUndoable = true;

            IsChanging = true;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommandProcessor"></param>
        public EaCommandApplyStyleSet(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommand"></param>
        public EaCommandApplyStyleSet(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        /// <summary>
        /// Returns/sets the style set to be applied to the styles manager
        /// </summary>
        public EaStyleSet StyleSet
        {
            get { return mStyleSet; }
            set { mStyleSet = value; }
        }

        /// <summary>
        /// applies the style to the sourrounding workbook and all of it's styles
        /// </summary>
        /// <param name="iWbModel">surrounding workbook</param>
        /// <param name="iStyle">style to apply</param>
        /// <param name="iDoDeactivateProtection">deactivates the workbook's protection if set to true</param>
        void ApplyStyle(EaModelWbApplication iWbModel, EaStyleSet iStyle, bool iDoDeactivateProtection = true)
        {
            // Screen updating is switched off before the unlock and the update, and the finally
            // switches it back on even if either throws; it is set to true, not restored to its
            // earlier value.
            EaSession.Instance.XlApplication.ScreenUpdating = false;
            ICofProtectionHelper lProtectionHelper = null;
            try
            {
                // With false, no helper is fetched, so the finally has nothing to lock again.
                if (iDoDeactivateProtection)
                {
                    ICofWorkbook lCofWorkbook = iWbModel.CofWorkbook;
                    lProtectionHelper = CrCofGlobals.CofExcelApplication.ProtectionService.GetProtectionHelper(lCofWorkbook, true);
                    lProtectionHelper.Unlock();
                }

                iWbModel.GetStylesRuntime().Update(iStyle);
            }
            finally
            {
                EaSession.Instance.XlApplication.ScreenUpdating = true;
                // Lock runs whenever a helper was obtained, including when Unlock or Update threw.
                if (lProtectionHelper != null)
                {
                    lProtectionHelper.Lock();
                }
            }
        }

        /// <summary>
        /// Executes the command 'Apply Style Set'
        /// </summary>
        protected override bool ExecuteCommand()
        {
            // Declared outside the try so the finally can dispose the dialog and re-lock the
            // workbook on every exit path.
            EaApplyStyleSetControl lDLG = null;
            ICofProtectionHelper lProtectionHelper = null;
            try
            {
                // A null application skips the whole block, and the method falls through to return
                // false.
                CrModelApplication lApplication = EaTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
                EaStylesManager lStylesManager = EaSession.Instance.StylesManager;

                if (lApplication != null)
                {
                    // A direct cast: an application of another type throws here, and the catch
                    // below reports it as an error.
                    EaModelWbApplication lWbApplication = (EaModelWbApplication)lApplication;

                    ICofWorkbook lCofWorkbook = lWbApplication.CofWorkbook;
                    // The workbook stays unlocked while worksheets are checked and the dialog is
                    // open; every return inside the try still passes through the finally, which
                    // locks it again.
                    lProtectionHelper = CrCofGlobals.CofExcelApplication.ProtectionService.GetProtectionHelper(lCofWorkbook, true);
                    lProtectionHelper.Unlock();

                    foreach (EaWorksheet lWorksheet in lWbApplication.Worksheets)
                    {
                        // The first sheet with protected contents ends the command with a warning
                        // that carries that sheet's name; nothing is applied and no old set is
                        // recorded.
                        if(lWorksheet.Worksheet.ProtectContents)
                        {
                            int lMessageNo = 105079;
                            CoMessengerConfig lMessengerConfig = new CoMessengerConfig(CoeMessageType.Warning, lMessageNo);
                            lMessengerConfig.Var1 = lWorksheet.Worksheet.Name;
                            CnSession.Instance.Messenger.Add(lMessengerConfig, null);
                            return false;
                        }
                    }

                    // Stays false when StyleSet was preset, so a preset execution never changes
                    // the default style set.
                    bool lSetAsDefault = false;

                    if (mStyleSet == null)
                    {
                        using (new DefaultWinFormsDpiContextBlock())
                        {
                            lDLG = new EaApplyStyleSetControl();
                            lDLG.Text = CoLanguageOptions.GetLocalizedText("lbl.xl.styles.apply.lbl", "Apply Style Set");
                            lDLG.SetStylesManager(lStylesManager);

                            // The dialog is parented to the Office main window through its Hwnd;
                            // any result other than OK cancels, and the finally disposes the
                            // dialog.
                            if (lDLG.ShowDialog(new CrWin32Window((IntPtr)EaSession.Instance.OfficeApplication.Hwnd)) != System.Windows.Forms.DialogResult.OK)
                            {
                                return false;
                            }
                        }

                        // Read after the DPI block has ended but before the finally disposes the
                        // dialog.
                        mStyleSet = lDLG.GetSelectedStyleSetName();
                        lSetAsDefault = lDLG.SetAsDefault();

                        // No selection in the dialog is treated like a cancel.
                        if (mStyleSet == null)
                        {
                            return false;
                        }
                    }

                    // Captured before the update so Undo can put this set back.
                    mOldStyleSet = lWbApplication.GetStylesRuntime().GetStyleSet();

                    // ApplyStyle fetches its own protection helper and unlocks and locks around
                    // the update, while the outer helper still holds the workbook unlocked.
                    ApplyStyle(lWbApplication, mStyleSet, true);

                    // The outer helper is locked and cleared here so the finally does not lock it
                    // a second time.
                    if (lProtectionHelper != null)
                    {
                        lProtectionHelper.Lock();
                        lProtectionHelper = null;
                    }

                    if (lSetAsDefault)
                    {
                        mOldDefaultStyleSet = lStylesManager.GetDefaultStyleSet();
                        lStylesManager.SetDefaultStyleSet(mStyleSet);
                    }

                    // Each data provider of the active application is asked to redisplay so that
                    // shown data picks up the new styles.
                    foreach (ICrDataProvider lDataProvider in CrSession.Instance.ActiveApplication.DataProviderManager)
                    {
                        lDataProvider.RaiseRedisplayNecessary();
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported as an error message, and the method then returns
                // false.
                CrSession.Instance.Messenger.Add(
                        new CoMessengerConfig(CoeMessageType.Error, ex), null);
            }
            finally
            {
                if (lProtectionHelper != null)
                {
                    lProtectionHelper.Lock();
                }
                if (lDLG != null)
                {
                    lDLG.Dispose();
                }
            }
            return false;
        }

        /// <summary>
        /// Returns display text of what would be executed by Undo/Redo
        /// </summary>
        public override string UndoRedoDisplayText
        {
            get
            {
                // Before a set is known, the placeholder in the undo text is filled with an empty
                // name.
                string lStyleSetName = "";
                if (mStyleSet != null)
                {
                    lStyleSetName = mStyleSet.Name;
                }
                return CoLanguageOptions.GetLocalizedText("btn.xl.rbn.aplStlSet.undo", "Apply Style Set {0}", lStyleSetName);
            }
        }

        /// <summary>
        /// Undo the last command execution
        /// </summary>
        public override bool Undo()
        {
            bool lResult = false;
            try
            {
                // Undo works on the session's active workbook, which need not be the view the
                // command originally ran on.
                EaModelWbApplication lModel = EaSession.Instance.ActiveWbApplication;

                // Without a recorded old set, for example after a cancelled dialog or a protected
                // sheet, Undo returns false.
                if ((lModel != null) && (mOldStyleSet != null))
                {
                    ApplyStyle(lModel, mOldStyleSet, true);

                    if (mOldDefaultStyleSet != null)
                    {
                        EaSession.Instance.StylesManager.SetDefaultStyleSet(mOldDefaultStyleSet);
                    }

                    lResult = true;
                }
            }
            catch (Exception ex)
            {
                CrSession.Instance.Messenger.Add(
                        new CoMessengerConfig(CoeMessageType.Error, ex), null);
            }

            return lResult;
        }

        /// <summary>
        /// Redo the last command execution
        /// </summary>
        public override bool Redo()
        {
            bool lResult = false;
            try
            {
                EaModelWbApplication lModel = EaSession.Instance.ActiveWbApplication;
                if (lModel != null)
                {
                    // The new set is reapplied only if the first execution got as far as recording
                    // the old set.
                    if (mOldStyleSet != null)
                    {
                        ApplyStyle(lModel, mStyleSet, true);
                    }

                    // The default is set back to the new set only if the first execution changed
                    // it.
                    if (mOldDefaultStyleSet != null)
                    {
                        EaSession.Instance.StylesManager.SetDefaultStyleSet(mStyleSet);
                    }

                    // True whenever an active workbook exists, even if nothing was reapplied.
                    lResult = true;
                }
            }
            catch (Exception ex)
            {
                CrSession.Instance.Messenger.Add(
                        new CoMessengerConfig(CoeMessageType.Error, ex), null);
            }

            return lResult;
        }

        /// <summary>
        /// Enabled only when the first view's model object resolves to a model application, the
        /// same test EaAbstractCommandStyles uses.
        /// </summary>
        protected override void CommandAllowed(CoCommandContext iContext)
        {
            Enabled = EaTypes.Instance.TryGetCrModelApplication(iContext.FirstView.ModelObject) != null;
        }
    }
}
