/*
 * Stores the active workbook's styles as a named user style set in the styles manager, optionally
 * joined with picked custom styles, and can make that set the default. With a workbook model for
 * the first view, the command shows the custom-style picker when any such styles exist. It then
 * shows a naming dialog prefilled with the current set's name, and cancelling either dialog ends
 * with false. After that it refreshes the runtime set from the workbook, clones it, adds the
 * picked styles, applies the chosen name and registers the result. Errors are reported through the
 * messenger and return false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.excel.main;

using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.models;
using System.Xml.Serialization;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.pioneer.excel.formatting.controls;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandSaveStyleSetFromWorkbook : CoCommandBase
    {
        protected override void Init()
        {
            Init(CoSharedConstants.SaveStyleSetFromWorkbook, -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.saveStyleSet", "Save Style Set..."));
        }
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // Context dependent and not forced, like the export command, and not flagged undoable.
            IsContextDependent = true;
            Visible = true;
            IsForcingExecution = false;
        }

        public EaCommandSaveStyleSetFromWorkbook(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
         
        }

        public EaCommandSaveStyleSetFromWorkbook(CoCommandBase iCommand) : base(iCommand)
        {
    
        }

        protected override bool ExecuteCommand()
        { 
            // Declared outside the try so the finally block can dispose it on every path, after
            // its name and default choice have been read.
            EaSaveStyleSetControl dlg = null;
            try
            {
                CrModelApplication model = EaTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
                if (model != null)
                {
                    EaModelWbApplication wbModel = (EaModelWbApplication)model;
                    EaStylesManager stylesManager = EaSession.Instance.StylesManager;
                    List<IStyle> selectedStyles = new List<IStyle>();

                    List<IStyle> customStyles = EaSession.Instance.StylesManager.GetNonSapCustomStyles();
                    using (new DefaultWinFormsDpiContextBlock())
                    {
                        if (customStyles.Count > 0)
                        {
                            // The picker is disposed as soon as its selection has been read, and
                            // cancelling it ends the command before the naming dialog opens.
                            using (var form = new EaExportCustomStylesDialog(customStyles))
                            {
                                if (form.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd))) == DialogResult.Cancel)
                                    return false;

                                selectedStyles = form.StylesSelection;
                            }
                        }

                        dlg = new EaSaveStyleSetControl();
                        // The naming dialog gets the manager and the current set's name; for
                        // example, a workbook using set Blue opens with Blue filled in.
                        dlg.SetStylesManager(stylesManager);
                        dlg.SetStyleSetName(wbModel.GetStylesRuntime().GetStyleSet().Name);
                        DialogResult result = dlg.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                        // The wait cursor is set right after the dialog closes and before the
                        // result is checked, so it is set on cancel too.
                        Cursor.Current = Cursors.WaitCursor;
                        if (result != DialogResult.OK)
                        {
                            return false;
                        }
                    }

                    string stylesSetName = dlg.GetStyleSetName();

                    // The runtime is made ready and refreshed from the workbook before its set is
                    // cloned. The clone takes the picked styles and the new name.
                    wbModel.GetStylesRuntime().EnsureStyles(true);
                    wbModel.GetStylesRuntime().UpdateStyleSetFromWorkbook();
                    EaStyleSet currentWorkbookStyle = (EaStyleSet)wbModel.GetStylesRuntime().GetStyleSet().Clone();

                    // merge styles (if any) with selected custom styles
                    foreach (IStyle go_Style in selectedStyles)
                    {
                        EaStyle newStyle = new EaStyle();
                        newStyle.Name = go_Style.Name;
                        newStyle.Copy(go_Style);
                        currentWorkbookStyle.Add(newStyle);
                    }

                    // The entered name replaces the clone's name before the clone is added, so the
                    // set is stored under what the user typed.
                    currentWorkbookStyle.Name = stylesSetName;
                    stylesManager.AddUserStyleSet(currentWorkbookStyle);

                    // The default changes only when the dialog's option was chosen; the new set is
                    // stored as a user set either way.
                    if (dlg.SetAsDefault())
                    {
                        stylesManager.SetDefaultStyleSet(currentWorkbookStyle);
                    }
                }
            }
            catch (Exception e)
            {
                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, e), null);
                return false;
            }
            finally
            {
                if(dlg != null)
                {
                    dlg.Dispose();
                }
            }
            return true;

        }

        /// <summary>Undo the last command execution, if any</summary>
        public override bool Undo()
        {            
            // Undo and Redo only forward to the base class, since this command keeps no state of
            // its own to restore.
            return base.Undo();              
        }

        /// <summary>Redo the last command execution, if any</summary>
        public override bool Redo()
        {           
            return base.Redo();               
        }  

        protected override void CommandAllowed(CoCommandContext iContext)
        {
            // Enabled only while the first view's model object resolves to an application model.
            Enabled = EaTypes.Instance.TryGetCrModelApplication(iContext.FirstView.ModelObject) != null;
        }

    }
}
