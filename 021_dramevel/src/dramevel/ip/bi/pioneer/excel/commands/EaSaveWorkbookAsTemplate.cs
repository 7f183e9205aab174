using System;
using System.IO;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable()]
    public class EaSaveWorkbookAsTemplate : CoCommandBase
    {
        protected override void Init()
        {
            Init(CoSharedConstants.SaveWorkbookAsTemplate, -1, CoLanguageOptions.GetLocalizedText("lbl.xl.Template.SaveAs", "Save As Template"));
        }

        /// <summary>
        /// Intializes the command
        /// </summary>
        /// <param name="iName"></param>
        /// <param name="iIconId"></param>
        /// <param name="iText"></param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // Not context-dependent and not undoable: a saved file cannot be taken back through
            // the command stack.
            IsContextDependent = false;
            IsUndoable = false;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommandProcessor"></param>
        public EaSaveWorkbookAsTemplate(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommand"></param>
        public EaSaveWorkbookAsTemplate(CoCommandBase iCommand)
            : base(iCommand)
        {
        }
        /// <summary>
        /// execute the Save As Template command
        /// </summary>
        /// <returns>true if successful, false if failed</returns>
        protected override bool ExecuteCommand()
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write("Start Executing New Analysis", CoLogger.Severity.Verbose);
            }

            bool lRetValue = true;

            // Kept outside the try so finally can restore screen updating only if it was changed.
            IXlApplication lXlApplication = null;
            bool lScreenUpdating = false;
            try
            {
                CrModelApplication lApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
                if (lApplication != null)
                {
                    EaModelWbApplication lWbApplication = (EaModelWbApplication)lApplication;
                    //Suppress Screen Updating for saving of the document fast
                    lXlApplication = EaSession.Instance.XlApplication;
                    lScreenUpdating = lXlApplication.ScreenUpdating;
                    // Screen updating is turned off during the save and restored to its previous
                    // value in finally.
                    lXlApplication.ScreenUpdating = false;

                    //Get the file to save
                    string lSaveAsName = lXlApplication.GetSaveAsFilename(
                            "FabrikamDefaultWorkbook",
                            "Excel Template (*.xltx), *.xltx," +
                            "Excel Macro-Enabled Template (*.xltm), *.xltm," +
                            "Excel 97-2003 Tmplate (*.xlt), *.xlt",
                            GetDocumentFilterIndex(lWbApplication.Workbook.FileFormat));
                    // A null name means the dialog was cancelled; then nothing is saved and the
                    // method still returns true.
                    if (lSaveAsName != null)
                    {
                        ICrDataProvider lDataProvider = lWbApplication.DataProviderManager.TryGetFillable1();
                        if (lDataProvider != null)
                        {
                            // The data source of the first fillable provider is cleared before
                            // saving, so the template is saved without it; this changes the open
                            // workbook as well.
                            lDataProvider.SetDataSourceInfo(null);
                        }

                        //Redisplay Worksheets
                        lWbApplication.Redisplay(null, null);

                        //Retrieve the appropriate template save format
                        int saveAsFormat = GetTemplateFormat(lSaveAsName);

                        try
                        {
                            //Save the document
                            lRetValue = lWbApplication.Workbook.SaveAs(lSaveAsName, saveAsFormat, false);
                        }
                        catch (Exception ex)
                        {
                            //report invalid file names and failed saves
                            lRetValue = false;
                            dramevel.ip.bi.pioneer.core.main.CrSession.Instance.Messenger.Add(
                                new CoMessengerConfig(CoeMessageType.Error, ex), null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                dramevel.ip.bi.pioneer.core.main.CrSession.Instance.Messenger.Add(
                    new CoMessengerConfig(CoeMessageType.Error, ex), null);
            }
            finally
            {
                if (lXlApplication != null)
                {
                    lXlApplication.ScreenUpdating = lScreenUpdating;
                }
            }

            return lRetValue;
        }

        /// <summary>
        /// Maps the Excel XML file format to index number required for file dialog
        /// </summary>
        /// <param name="iFileFormat">Excel XML file format as long</param>
        /// <returns>file dialog index</returns>
        public int GetDocumentFilterIndex(int iFileFormat)
        {
            // Unknown formats fall back to index 1, the xltx filter.
            int lDocumentFilterIndex = 1;
            switch (iFileFormat)
            {
                case 51: //XlFileFormat.xlOpenXMLWorkbook: 
                    lDocumentFilterIndex = 1;
                    break;
                case 52: //XlFileFormat.xlOpenXMLWorkbookMacroEnabled: 
                    lDocumentFilterIndex = 2;
                    break;
                case 50: //XlFileFormat.xlWorkbook: // 97-2003
                    lDocumentFilterIndex = 2;
                    break;
                case 56: //XlFileFormat.xlExcel8: // 97-2003  
                    lDocumentFilterIndex = 3;
                    break;
            }
            return lDocumentFilterIndex;
        }

        /// <summary>
        /// Maps the file ending to the template file format
        /// </summary>
        /// <param name="iDocumnetPath"></param>
        /// <returns></returns>
        public int GetTemplateFormat(string iDocumnetPath)
        {
            // Default 54 applies to any extension not listed, e.g. "report.xlsx" is saved as an
            // xltx-style template.
            int lSaveAsFormat = 54; //xlTemplate (Word, Excel, and PowerPoint)

            string lExtension = Path.GetExtension(iDocumnetPath);
            // Comparison ignores case, so ".XLTM" maps the same as ".xltm".
            if (string.Compare(".xltx", lExtension, true) == 0)// Excel XML Template
            {
                lSaveAsFormat = 54; //xlTemplate (Word, Excel, and PowerPoint)
            }
            else if (string.Compare(".xltm", lExtension, true) == 0)// Excel Macro-Enabled Template
            {
                lSaveAsFormat = 53; //xlTemplateMacroEnabled (Word, Excel, and PowerPoint)
            }
            else if (string.Compare(".xlt", lExtension, true) == 0)// Excel 97-2003 Template
            {
                lSaveAsFormat = 17; //xlTemplate8 (Excel Template 97-2003 Implementation)
            }

            return lSaveAsFormat;
        }

        /// <summary>See base class for documentation</summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lEnabled = false;
            // No null check on the context: a null context or view throws here.
            if (CrTypes.Instance.TryGetCrModelApplication(iCommandContext.FirstView.ModelObject) != null)
            {
                lEnabled = true;
            }

            Enabled = lEnabled;

            Visible = true;
        }
    }
}
