/*
 * Writes the active workbook's style set to an XML file picked through the spreadsheet's Save As
 * dialog, optionally joined with custom styles the user selects. When a workbook model exists for
 * the first view, the command shows the custom-style picker (only if there are any such styles)
 * and asks for a path. It then refreshes the runtime style set from the workbook, clones it, adds
 * the picked styles and serializes the clone with XmlSerializer. Cancelling either dialog returns
 * false, and any exception is reported through the session messenger and also yields false. The
 * command is not flagged undoable.
 */
using System;
using System.Collections.Generic;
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
using System.IO;
using System.Xml.Serialization;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.excel.formatting.controls;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandExportStyles : CoCommandBase
    {
        protected override void Init()
        {
            Init(CoSharedConstants.ExportStyles, -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.expStyleSet", "Export Style Set..."));
        }
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // Context dependent and not forced, so availability follows CommandAllowed below.
            IsContextDependent = true;
            Visible = true;
            IsForcingExecution = false;
        }

        public EaCommandExportStyles(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
         
        }

        public EaCommandExportStyles(CoCommandBase iCommand) : base(iCommand)
        {
    
        }

        protected override bool ExecuteCommand()
        {
            bool result = false;
            try
            {
                CrModelApplication model = EaTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
                if (model != null)
                {
                    EaStylesManager StylesManager = EaSession.Instance.StylesManager;
                    EaModelWbApplication wbModel = (EaModelWbApplication)model;
                    IXlApplication xlApplication = EaSession.Instance.XlApplication;
                    List<IStyle> selectedStyles = new List<IStyle>();

                    List<IStyle> customStyles = EaSession.Instance.StylesManager.GetNonSapCustomStyles();
                    // With no custom styles the picker is skipped and selectedStyles stays empty,
                    // so only the workbook's own styles are exported.
                    if(customStyles.Count > 0)
                    {   
                        // The picker runs inside a default WinForms DPI context block and is shown
                        // modally with the spreadsheet's main window handle as its owner.
                        using (new DefaultWinFormsDpiContextBlock())
                        {
                            EaExportCustomStylesDialog dialog = new EaExportCustomStylesDialog(customStyles);
                            if (dialog.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd))) == DialogResult.Cancel)
                                return false;

                            selectedStyles = dialog.StylesSelection;
                        }
                    }
                         
                    string filePath = null;
                    // A null result means no path was chosen, and the command ends without writing
                    // anything.
                    filePath = xlApplication.GetSaveAsFilename("SAP Styles", "SAP Styles (*.xml), *.xml", 1);

                    if (filePath == null)
                        return false;
                    
                    // The styles runtime is made ready and refreshed from the workbook before its
                    // set is read and cloned below.
                    wbModel.GetStylesRuntime().EnsureStyles(true);
                    wbModel.GetStylesRuntime().UpdateStyleSetFromWorkbook();
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(EaStyleSet));
                    // The clone, not the set returned by GetStyleSet, receives the merged styles
                    // and the file-based name.
                    EaStyleSet currentWorkbookStyle = (EaStyleSet)wbModel.GetStylesRuntime().GetStyleSet().Clone();

                    // merge styles (if any) with selected custom styles
                    foreach (IStyle go_Style in selectedStyles)
                    {
                        // Each picked style goes in as a new EaStyle with the same name, filled by
                        // Copy, and is then added to the cloned set.
                        EaStyle newStyle = new EaStyle();
                        newStyle.Name = go_Style.Name;
                        newStyle.Copy(go_Style);
                        currentWorkbookStyle.Add(newStyle);
                    }

                    if (filePath != null)
                    {
                        // The exported set is named after the file; for example, a path ending in
                        // Corporate.xml gives Corporate. FileMode.Create replaces an existing file
                        // of that name.
                        currentWorkbookStyle.Name = Path.GetFileNameWithoutExtension(filePath);
                        using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                        {
                            xmlSerializer.Serialize(stream, currentWorkbookStyle);
                        }
                    }

                    result = true;
                }



            }
            catch (Exception e)
            {
                // Any failure, including file or serialization errors, is shown as an error
                // message, and result stays false.
                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, e), null);                
            }
            return result;

        }

        /// <summary>Undo the last command execution, if any</summary>
        public override bool Undo()
        {            
            // Undo and Redo only forward to the base class, since nothing here records state to
            // restore.
            return base.Undo();              
        }

        /// <summary>Redo the last command execution, if any</summary>
        public override bool Redo()
        {           
            return base.Redo();               
        }

        protected override void CommandAllowed(CoCommandContext iContext)
        {
            // Enabled only while the first view's model object resolves to an application model,
            // which is the same lookup ExecuteCommand starts with.
            Enabled = EaTypes.Instance.TryGetCrModelApplication(iContext.FirstView.ModelObject) != null;
        }

    }
}
