/*
 * Converts a workbook that the user picks into this add-in's own workbook model as one command.
 * ExecuteCommand saves a copy, reopens it and stamps the document details onto the active workbook
 * model. It then parses the workbook's metadata XML into an EaBExWorkbook and checks protection. A
 * single EaBExConversionHelper instance then creates data sources and items, deletes what is
 * skipped, removes styles and writes a log. Each setting is read from a newly created
 * WorkbookConversionConfiguration, which decides what gets converted, whether to refresh, whether
 * to save and whether the command is shown. Excel screen updating is off for the run and is
 * restored in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using DrameVel.Cof.Interfaces.Excel;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.errorDialogs;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.wbconversion;
using dramevel.ip.bi.pioneer.excel.wbconversion.model;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Command that is not undoable and not context dependent. ExecuteCommand does the work, and
    /// UpdateVisibleState controls whether the command is available.
    /// </summary>
    [Serializable]
    public class EaCommandConvertWorkbook : CoCommandBase
    {
        public EaCommandConvertWorkbook(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { 
        }

        protected override void Init()
        {
            string text = CoLanguageOptions.GetLocalizedText("cmd.ConvertWorkbook", "Convert Workbook");
            // Registers the command under this fixed name, with icon id -1 and the localized
            // label.
            Init("dramevel.ip.bi.pioneer.excel.command.convertWorkbook", -1, text);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // These flags start as true, but UpdateVisibleState later sets both from the
            // EnableWorkbookConversion setting.
            base.Visible = true;
            base.Enabled = true;
            IsContextDependent = false;
            IsChanging = false;
            IsUndoable = false;
            IsSyncComments = false;
            IsTransferringPlanValues = false;
        }

        protected override bool ExecuteCommand()
        {
            // The current value is captured so the finally block can put back the user's setting
            // instead of forcing it to true.
            bool screenUpdating = EaSession.Instance.XlApplication.ScreenUpdating;
            try
            {
                EaSession.Instance.XlApplication.ScreenUpdating = false;
                EaModelWbApplication eaModelWbApplication = null;
                EaBExConversionHelper eaBExConversionHelper = new EaBExConversionHelper();

                CoLogger.Write("BEx Workbook Conversion Info: Prompting for workbook");
                // confirmed tells a cancelled prompt apart from a confirmed one that still
                // returned no document; only the second case reaches the user-facing error below.
                CoDocumentInfo coDocumentInfo = eaBExConversionHelper.PromptForWorkbook(out var confirmed);

                if (coDocumentInfo?.Document != null)
                {
                    CoLogger.Write("BEx Workbook Conversion Info: Started conversion of workbook: \"" + coDocumentInfo.Name + "\"");
                    CoLogger.Write($"BEx Workbook Conversion Info: Conversion setting: {new WorkbookConversionConfiguration().ConversionType.Value} is used");

                    // The conversion runs on a saved copy. A null path skips everything else and
                    // ends at the null-model check, which only writes a log entry.
                    string savedPath = eaBExConversionHelper.SaveWorkbook(coDocumentInfo);
                    if (savedPath != null)
                    {
                        CoLogger.Write("BEx Workbook Conversion Info: File saved to: \"" + savedPath + "\"");
                        // SetWbApplicationProperties reads EaSession.Instance.ActiveWbApplication,
                        // so the model is picked up only after the saved copy has been opened.
                        if (eaBExConversionHelper.OpenWorkbook(savedPath))
                            eaModelWbApplication = SetWbApplicationProperties(coDocumentInfo);
                        else
                            CoLogger.Write("BEx Workbook Conversion Info: Couldn't open workbook from: \"" + savedPath + "\"", CoLogger.Severity.Error);
                    }
                }
                else if (confirmed)
                {
                    CoLogger.Write("BEx Workbook Conversion Error: DocumentInfo isn't available.", CoLogger.Severity.Error);
                    EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, 114003), null);
                }

                // Every path that produced no model ends here: a prompt that returned nothing, a
                // failed save, a failed reopen, or a null ActiveWbApplication. A missing document
                // only raises message 114003 when the prompt was confirmed; after a cancel the
                // command returns false with just this log entry.
                if (eaModelWbApplication == null)
                {
                    CoLogger.Write("BEx Workbook Conversion Error: WbApplication isn't available.", CoLogger.Severity.Error);
                    return false;
                }

                // A partially activated workbook is not converted. The user gets a warning, and
                // the workbook is closed without saving changes (Close(false)) before the command
                // returns false.
                if (eaModelWbApplication.PartiallyActivated)
                {
                    CoLogger.Write("BEx Workbook Conversion: AIP is active. Closing BEx workbook (see note 3235640).", CoLogger.Severity.Warning);
                    using (new DefaultWinFormsDpiContextBlock())
                    {
                        CnWarningDialog cnWarningDialog = new CnWarningDialog
                        {
                            Message = "Due to Azure Information Protection this workbook cannot be converted and will be closed. See SAP Note 3235640 for further details.",
                            MessageTextKey = "msg.bex.aip"
                        };
                        // The dialog is parented to the Office application window through its
                        // Hwnd, so it opens modally over Excel inside the DPI context block.
                        cnWarningDialog.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
                        // A form shown with ShowDialog is not disposed when it closes, so it is
                        // disposed here explicitly.
                        cnWarningDialog.Dispose();
                    }
                    eaModelWbApplication.Workbook.Close(false);
                    return false;
                }

                IWorkbook workbook = eaModelWbApplication.Workbook;
                if (workbook == null)
                {
                    CoLogger.Write("BEx Workbook Conversion Error: IWorkbook isn't available.", CoLogger.Severity.Error);
                    return false;
                }

                // On failure the helper has already logged the error and shown message 114001, so
                // the command only returns false.
                if (!TryGetBExMetadataXml(eaBExConversionHelper, workbook, coDocumentInfo, out EaBExWorkbook bexWorkbook))
                    return false;

                // CheckPrerequisites shows its own error message before returning false.
                if (!CheckPrerequisites(eaModelWbApplication, bexWorkbook, eaBExConversionHelper))
                    return false;


                List<IBExDataProvider> dataProviders = bexWorkbook.GetDataProviders();
                // Data sources are created from every data provider before any item is created.
                eaBExConversionHelper.CreateDataSources(dataProviders);


                // The list receives the items to convert. The dictionary maps each skipped item to
                // a localized reason and later feeds CreateLog.
                List<EaBExItem> list = new List<EaBExItem>();
                Dictionary<EaBExItem, string> dictionary = new Dictionary<EaBExItem, string>();
                DetermineWhichItemsShouldGetConverted(bexWorkbook, eaBExConversionHelper,  list, dictionary);
                eaBExConversionHelper.CreateItems(list);
                eaBExConversionHelper.SetWorkbookProperties(bexWorkbook);

                // Only the items already skipped are passed in. The returned items and reasons are
                // merged into the dictionary below, so the log covers both sets.
                Dictionary<EaBExItem, string> dictionary2 = eaBExConversionHelper.DeleteNotConvertedItems(new List<EaBExItem>(dictionary.Keys));

                eaBExConversionHelper.RemovePathsFromBExFormulas();

                foreach (KeyValuePair<EaBExItem, string> item in dictionary2)
                {
                    // Dictionary.Add throws on a key that is already present, so the helper's
                    // result must not repeat an item that was passed in.
                    dictionary.Add(item.Key, item.Value);
                    CoLogger.Write("BEx Workbook Conversion Info: Item " + item.Key.Name + " (" + item.Value + ") is ignored (conversion settings)");
                }

                eaBExConversionHelper.DeleteBExStyles();
                // The refresh happens after styles are deleted and before the log is written, and
                // only when RefreshWorkbook's setting test allows it.
                RefreshWorkbook(bexWorkbook);
                eaBExConversionHelper.CreateLog(dictionary);
                CoLogger.Write("BEx Workbook Conversion Info: Finished conversion of workbook: " + coDocumentInfo.Name);

                // The save command runs last. The setting is read again here rather than reused.
                if (new WorkbookConversionConfiguration().ShowSaveDialog.Value)
                    TriggerSaveCommand();
            }
            finally
            {
                // This also undoes the ScreenUpdating = true that TriggerSaveCommand sets during
                // the run.
                EaSession.Instance.XlApplication.ScreenUpdating = screenUpdating;
            }

            // Only the full path reaches this line. The early returns inside try also pass through
            // the finally first.
            return true;
        }

        private static bool TryGetBExMetadataXml(EaBExConversionHelper conversionHelper, IWorkbook nativeWorkbook, CoDocumentInfo documentInfo, out EaBExWorkbook bexWorkbook)
        {
            bexWorkbook = null;
            // The flag is true only for the extension "xls", compared without regard to case. For
            // example, "XLS" gives true and "xlsx" gives false.
            XmlDocument xmlDocument = conversionHelper.ReadBExMetadataXml(nativeWorkbook, documentInfo.Extension.ToLowerInvariant().Equals("xls"));
            if (xmlDocument == null)
            {
                CoLogger.Write("BEx Workbook Conversion Error: Read BEx Metadata Xml failed", CoLogger.Severity.Error);
                ShowErrorNotification(114001);
                return false;
            }

            // A parse that returns null is reported with the same log text and message 114001 as a
            // failed read.
            bexWorkbook = conversionHelper.ParseFromXmlDocument(xmlDocument);
            if (bexWorkbook == null)
            {
                CoLogger.Write("BEx Workbook Conversion Error: Read BEx Metadata Xml failed", CoLogger.Severity.Error);
                ShowErrorNotification(114001);
                return false;
            }


            return true;
        }

        /// <summary>
        /// All checks run before any decision, so both protection states are logged. Both set gives
        /// message 114211, workbook only gives 113011, and sheet only gives 114210.
        /// </summary>
        private bool CheckPrerequisites(EaModelWbApplication wbApp, EaBExWorkbook bexWorkbook, EaBExConversionHelper conversionHelper)
        {
            bool workbookProtected = false;
            bool sheetProtected = false;
            if (IsWorkbookProtectionEnabled(wbApp))
            {
                CoLogger.Write("BEx Workbook Conversion Error: Workbook structure is protected.", CoLogger.Severity.Error);
                workbookProtected = true;
            }

            // The result of removing this protection is only logged and never affects the return
            // value. It runs before the sheet check.
            if (conversionHelper.RemoveBExProtectionIfProtected(bexWorkbook))
                CoLogger.Write("BEx Workbook Conversion Info: Workbook Protection removed");

            if (IsAnySheetProtected(wbApp))
            {
                CoLogger.Write("BEx Workbook Conversion Error: Sheet protection is enabled.", CoLogger.Severity.Error);
                sheetProtected = true;
            }

            // Non-short-circuit & on two bools gives the same result as && here, because both
            // values are already computed.
            if (workbookProtected & sheetProtected)
            {
                ShowErrorNotification(114211);
                return false;
            }

            if (workbookProtected)
            {
                ShowErrorNotification(113011);
                return false;
            }

            if (sheetProtected)
            {
                ShowErrorNotification(114210);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Queues the error message on the session messenger, then asks the message UI to show the
        /// error dialog.
        /// </summary>
        private static void ShowErrorNotification(int notificationId)
        {
            EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, notificationId), null);
            EaSession.Instance.MessageUi.ShowErrorDialog(false);
        }

        private static void TriggerSaveCommand()
        {
            EaSession.Instance.RaiseRedisplayNecessary();
            // Screen updating is turned on before the save command runs. The finally block in
            // ExecuteCommand later restores the value captured at the start.
            EaSession.Instance.XlApplication.ScreenUpdating = true;
            // BIP and BIPLegacy map to saveAsDocument and SAC maps to saveAsSac. Every other
            // platform falls through to saveAsTlogo.
            CoCommandBase coCommandBase = (EaSession.Instance.PreferredPlatform == PlatformTypes.BIP || EaSession.Instance.PreferredPlatform == PlatformTypes.BIPLegacy) ? EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.saveAsDocument") : ((EaSession.Instance.PreferredPlatform != PlatformTypes.SAC) ? EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.saveAsTlogo") : EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.saveAsSac"));
            // The cloned command runs with IsForcingExecution set, the same way RefreshWorkbook
            // runs its refresh clone.
            coCommandBase.IsForcingExecution = true;
            EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(coCommandBase);
            CoLogger.Write("BEx Workbook Conversion Info: Workbook save command called");
        }

        /// <summary>
        /// Fills both collections in place. Every item lands in exactly one of them, either the
        /// items to convert or the skipped items with a reason.
        /// </summary>
        private static void DetermineWhichItemsShouldGetConverted(EaBExWorkbook bexWorkbook, EaBExConversionHelper conversionHelper, ICollection<EaBExItem> itemsToConvert, IDictionary<EaBExItem, string> notConvertedItems)
        {
            int value = new WorkbookConversionConfiguration().ConversionType.Value;
            foreach (EaBExItem bExItem in bexWorkbook.GetItems())
            {
                if (!bExItem.IsConvertible)
                {
                    // A non-convertible text element without a DISPLAY_STATIC_FILTERS property
                    // gets the "no text elements" reason. Every other non-convertible item gets
                    // the generic reason.
                    if (bExItem.Type == EaBExItem.BExItemTypeEnum.TEXT_ELEMENT && bExItem.GetProperty("DISPLAY_STATIC_FILTERS") == null)
                    {
                        notConvertedItems.Add(bExItem, CoLanguageOptions.GetLocalizedText("lbl.CvtWL.Er.CvtNoTexts", "Item is ignored. It does not contain any text elements."));
                        CoLogger.Write("BEx Workbook Conversion Info: Item " + bExItem.Name + " is ignored. It does not contain any text elements.");
                    }
                    else
                    {
                        notConvertedItems.Add(bExItem, CoLanguageOptions.GetLocalizedText("lbl.CvtWL.Er.Cvtable", "Item isn't convertible"));
                        CoLogger.Write("BEx Workbook Conversion Info: Item " + bExItem.Name + " isn't convertible");
                    }

                    // A button that contains planning objects still has those objects created,
                    // even though the button itself is recorded as not converted.
                    if (bExItem.Type == EaBExItem.BExItemTypeEnum.BUTTON && bExItem.ContainsPlanningObjects)
                        conversionHelper.CreatePlanningObjectsFromButtonItem(bExItem);

                    // Non-convertible items skip the settings check below, so each item gets only
                    // one dictionary entry.
                    continue;
                }

                // ConversionType 0 converts every convertible item, and 1 converts only GRID
                // items. With value 1, a convertible non-grid item gets the settings reason. Any
                // other value sends every convertible item to the settings reason.
                if (value == 0 || (value == 1 && bExItem.Type == EaBExItem.BExItemTypeEnum.GRID))
                    itemsToConvert.Add(bExItem);
                else
                {
                    notConvertedItems.Add(bExItem, CoLanguageOptions.GetLocalizedText("lbl.CvtWL.Er.Settings", "Item not converted because of the conversion settings"));
                    CoLogger.Write("BEx Workbook Conversion Info: Item " + bExItem.Name + " is ignored (conversion settings)");
                }
            }
        }

        /// <summary>
        /// Copies the document details onto the active workbook model. Returns null when there is
        /// no active model, which ends ExecuteCommand with false.
        /// </summary>
        private static EaModelWbApplication SetWbApplicationProperties(CoDocumentInfo documentInfo)
        {
            EaModelWbApplication activeWbApplication = EaSession.Instance.ActiveWbApplication;
            if (activeWbApplication == null)
            {
                CoLogger.Write("BEx Workbook Conversion Info: ActiveWbApplication is null");
                return null;
            }

            activeWbApplication.DocumentName.Value = documentInfo.Name;
            // A null, empty or whitespace-only description falls back to the name. For example,
            // Description "  " with Name "Sales" stores "Sales".
            activeWbApplication.DocumentDescription.Value = (string.IsNullOrWhiteSpace(documentInfo.Description) ? documentInfo.Name : documentInfo.Description);
            activeWbApplication.CreatedBy.Value = documentInfo.Owner;
            activeWbApplication.LastModifiedBy.Value = documentInfo.LastChangedBy;
            activeWbApplication.LastModifiedAt.Value = documentInfo.LastChangedAt;
            activeWbApplication.AnalyzerWbId = documentInfo.Id;
            return activeWbApplication;
        }

        private static void RefreshWorkbook(EaBExWorkbook bexWorkbook)
        {
            WorkbookConversionConfiguration workbookConversionConfiguration = new WorkbookConversionConfiguration();
            // RefreshType 0 always refreshes, and 2 refreshes only when the workbook's
            // RefreshOnOpen is set. Value 1 logs the conversion-settings reason. Any other value,
            // including 2 without RefreshOnOpen, logs the workbook-setting reason.
            if (workbookConversionConfiguration.RefreshType.Value == 0 || (workbookConversionConfiguration.RefreshType.Value == 2 && bexWorkbook.RefreshOnOpen))
            {
                CoCommandBase coCommandBase = EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refresh");
                coCommandBase.IsForcingExecution = true;
                EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(coCommandBase);
                CoLogger.Write("BEx Workbook Conversion Info: Workbook refreshed");
            }
            else if (workbookConversionConfiguration.RefreshType.Value == 1)
                CoLogger.Write("BEx Workbook Conversion Info: Workbook refresh turned off (conversion settings) ");
            else
                CoLogger.Write("BEx Workbook Conversion Info: Workbook refresh turned off (BEx Workbook setting)");
        }

        private bool IsAnySheetProtected(EaModelWbApplication wbApplication)
        {
            // A missing application or protection service makes this null, which counts as no
            // protected sheets.
            List<ICofWorksheet> protectedSheets = CrCofGlobals.CofExcelApplication?.ProtectionService?.GetProtectedSheets(wbApplication.CofWorkbook);
            if (protectedSheets == null)
            {
                return false;
            }

            return protectedSheets.Count > 0;
        }

        private bool IsWorkbookProtectionEnabled(EaModelWbApplication wbApplication)
        {
            ICofExcelApplication cofExcelApplication = CrCofGlobals.CofExcelApplication;
            if (cofExcelApplication == null)
            {
                return false;
            }

            // A null result from a missing protection service is treated as not protected.
            bool? isProtected = cofExcelApplication.ProtectionService?.IsWorkbookProtected(wbApplication.CofWorkbook);
            return isProtected == true;
        }

        public override void UpdateVisibleState()
        {
            WorkbookConversionConfiguration workbookConversionConfiguration = new WorkbookConversionConfiguration();
            base.Enabled = workbookConversionConfiguration.EnableWorkbookConversion.Value;
            // Visibility follows Enabled, so turning conversion off in the configuration hides the
            // command rather than just disabling it.
            base.Visible = base.Enabled;
        }
    }
}
