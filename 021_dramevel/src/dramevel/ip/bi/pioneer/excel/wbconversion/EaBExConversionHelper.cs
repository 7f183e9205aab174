/*
 * Converts a BEx Analyzer workbook into a workbook of this add-in. The user picks a stored
 * workbook, its bytes are written to the download folder and opened in Excel, and the BEx metadata
 * XML is pulled out of it. Data providers, items and planning buttons then become data providers,
 * crosstabs, charts, formulas and planning object usages. State is shared through instance fields:
 * PromptForWorkbook stores the system info that data source and planning object creation use, and
 * OpenWorkbook stores the workbook application that nearly every later step reads and writes. The
 * creation steps record each object as converted or not converted with a message, and CreateLog
 * reads those records, so it runs after them.
 */
using dramevel.ip.bi.pioneer.core.Connections;
using BiControls.OpenDialogs.BrowsingModel;
using BiExcelBase.wbconversion;
using BiExcelBase.wbconversion.model.TextElements;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.opendialogs;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.wbconversion.model;
using dramevel.ip.bi.pioneer.excel.xl;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Policy;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace dramevel.ip.bi.pioneer.excel.wbconversion
{
    /// <summary>
    /// Conversion helper class for BEx Excel workbook conversion.
    /// </summary>
    internal class EaBExConversionHelper
    {
        #region Member Fields

        /// <summary>
        /// System of the document chosen in PromptForWorkbook, held as the Clone() of its system
        /// info. CreateDataSources, CreatePlanningObjectsFromButtonItem and
        /// GetTechnicalNameFromGenuniid read it, so they need PromptForWorkbook to have returned a
        /// confirmed selection first.
        /// </summary>
        private ISystemInfo mSystemInfo;
        /// <summary>
        /// Workbook application that OpenWorkbook reads after activating the opened workbook. Every
        /// later conversion step dereferences it, so OpenWorkbook must have returned true before
        /// any of them runs.
        /// </summary>
        private EaModelWbApplication mPioneerWorkbook;

        /// <summary>
        /// AppDomain that holds the 3.x conversion helper. GetBEx35ConversionHelper creates it on
        /// demand, and UnloadBEx35ConversionHelper unloads it and sets it back to null.
        /// </summary>
        private AppDomain mAppDomain;
        /// <summary>
        /// Helper instance created inside mAppDomain. It is typed as object, and its methods
        /// GetBExXmlFrom3x and DeCompress are reached only through reflection by name.
        /// </summary>
        private object mBExConverter;
        #endregion

        #region Helper Methods

        /// <summary>
        /// BEx stores flags as strings, and only the exact text "X" counts as true. Null, empty,
        /// lower case "x" or any other value give false, so a missing property reads as false.
        /// </summary>
        public static bool IsBExTrue(string iPropertyValue)
        {
            if (!string.IsNullOrEmpty(iPropertyValue) && iPropertyValue.Equals("X"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Matches a quoted path to the BEx add-in file followed by '!, as written before a
        /// function name in an external reference. After the quote comes a drive such as C: or a
        /// segment that starts with a backslash, then one or more backslash segments, the last one
        /// ending in exanalyzer.xla. It is used with IgnoreCase. Example: in
        /// ='C:\Tools\BExAnalyzer.xla'!BExGetData(A1) the match is 'C:\Tools\BExAnalyzer.xla'!, and
        /// removing it leaves =BExGetData(A1).
        /// </summary>
        private const string REGEX = @"(')(?:[\w]\:|\\[a-z_\-\s0-9\.\$]+)(\\[a-z_\-\s0-9\.\$()]+)+exanalyzer.xla'!";

        /// <summary>
        /// Border index and weights that CreateLog passes to GetBorder and IBorder.Weight. The
        /// thick weight goes under each section title and the medium weight under each column
        /// header row.
        /// </summary>
        private const int XL_EDGE_BOTTOM = -4107;
        private const int XL_BORDER_WEIGHT_THICK = 4;
        private const int XL_BORDER_WEIGHT_MEDIUM = -4138;

        #endregion

        #region Privates

        /// <summary>
        /// Data providers created by CreateDataSources, each mapped to its notification text. The
        /// text is empty when nothing was lost, and otherwise collects view state, tabular view and
        /// local formula problems. The keys are the provider objects, so Dictionary.Add throws if
        /// the same object is passed twice.
        /// </summary>
        private Dictionary<IBExDataProvider, string> mConvertedDataProviders = new Dictionary<IBExDataProvider, string>();
        /// <summary>
        /// Data providers that CreateDataSources skipped because no key could be found, each mapped
        /// to the localized reason shown in the log.
        /// </summary>
        private Dictionary<IBExDataProvider, string> mNotConvertedDataProviders = new Dictionary<IBExDataProvider, string>();
        /// <summary>
        /// Planning objects created from button items. Each entry is a copy of its parsed config
        /// whose Alias holds the key of the created usage.
        /// </summary>
        private List<BExPlanningObjectConfig> mConvertedPlanningObjects = new List<BExPlanningObjectConfig>();
        /// <summary>
        /// Items and associated charts that CreateItem and CreateCrosstab turned into objects of
        /// this add-in. The message is empty for items and names the owning grid for charts.
        /// </summary>
        private Dictionary<EaBExItem, string> mConvertedItems = new Dictionary<EaBExItem, string>();
        /// <summary>
        /// Items that were skipped or failed, with the reason. CreateItem's exception handler and
        /// CreateTextFormulas write by indexer, so a later failure replaces an earlier entry for
        /// the same item. CreateItems, CreateItem's non-convertible branch and CreateCrosstab use
        /// Add instead.
        /// </summary>
        private Dictionary<EaBExItem, string> mNotConvertedItems = new Dictionary<EaBExItem, string>();

        #endregion

        /// <summary>
        /// Builds an empty helper. The other methods rely on fields that PromptForWorkbook and
        /// OpenWorkbook fill.
        /// </summary>
        public EaBExConversionHelper()
        {
        }

        #region Public Methods

        /// <summary>
        /// Shows the open dialog for stored Analyzer documents and returns the chosen document
        /// info, or null when the dialog is not confirmed. The dialog is cached in the session
        /// under this class's name, so later calls reuse the same dialog object. Only on OK does
        /// mSystemInfo change; on cancel it keeps its earlier value.
        /// </summary>
        public CoDocumentInfo PromptForWorkbook(out bool isDialogConfirmed)
        {
            isDialogConfirmed = false;
            CoDocumentInfo retVal = null;
            // Browsing model limited to the Analyzer object type, using the Role view. It is
            // passed to a new dialog only, so a cached dialog keeps the model it was built with.
            var browsingModel = new BrowsingObjectTypes(new string[] { "Analyzer" }).ToBmProvider().With("Role").GetModel(false);
            string dialogKey = this.GetType().Name;
            CnOpenBrowseDialog dialog = EaSession.Instance.RetrieveOpenBrowseDialog(dialogKey) as CnOpenBrowseDialog;
            if (dialog == null)
            {
                dialog = new CnOpenBrowseDialog(browsingModel, true, false);
                dialog.CommandProcessorName = EaSession.Instance.RetrieveOpenBrowseDialogCommandProcessorName(dialogKey);
                EaSession.Instance.StoreOpenBrowseDialog(dialogKey, dialog);
            }
            if ( CoLogger.IsLogged(CoLogger.Severity.Verbose))
                CoLogger.Write("ConvertWorkbookCommand services initialized", CoLogger.Severity.Verbose);

            // LogonSkipped is set on the session's BoeHandler on every call, before the dialog
            // opens and whether or not it is later confirmed.
            EaSession.Instance.BoeHandler.LogonSkipped = true;

            dialog.DialogTitle = CoLanguageOptions.GetLocalizedText("tit.docs.dlg.convert.title", "Convert Workbook");
            dialog.ShowModalDialog();

            // The wait cursor is set after the dialog closes, in both the OK and the cancel case,
            // and nothing here restores it.
            Cursor.Current = Cursors.WaitCursor;

            if (dialog.DialogResult == DialogResult.OK)
            {
                retVal = (CoDocumentInfo)dialog.SelectedNode.InfoObject;
                mSystemInfo = (ISystemInfo)retVal.SystemInfo.Clone();
                isDialogConfirmed = true;
            }

            return retVal;
        }

        /// <summary>
        /// Writes the document's bytes into the download folder as Id.Extension and returns the
        /// full path. Example: Id WB01 and Extension xlsx give WB01.xlsx. If an open Office
        /// document already has exactly that name, nothing is written, an error message is queued
        /// in the messenger and null is returned, so callers must check for null before opening.
        /// </summary>
        public string SaveWorkbook(CoDocumentInfo iDocumentInfo)
        {
            string saveFolder = null;
            saveFolder = CnOpenSaveCommandsHelper.GetDownloadFolder();
            // The folder is created on first use, together with any missing parent folders, as
            // Directory.CreateDirectory does.
            if (!Directory.Exists(saveFolder))
            {
                Directory.CreateDirectory(saveFolder);
            }

            bool isOpen = false;

            string workbookFileName = iDocumentInfo.Id + "." + iDocumentInfo.Extension;

            // The name test uses string.Equals, which is exact and case-sensitive, so an open file
            // whose name differs only in case is not found.
            foreach (var doc in EaSession.Instance.OfficeApplication.Documents)
            {
                if (((ICrOfficeDocument)doc).Name.Equals(workbookFileName))
                {
                    isOpen = true;
                    break;
                }
            }

            if (isOpen)
            {
                int messageId = 105060;
                CoMessengerConfig cnf = new CoMessengerConfig(CoeMessageType.Error, messageId);
                EaSession.Instance.Messenger.Add(cnf, null);
            }
            else
            {
                string workbookPath = Path.Combine(saveFolder, workbookFileName);

                // FileMode.Create replaces a file of the same name already in the folder, so a
                // second download of the same document overwrites the first.
                FileStream fs = new FileStream(workbookPath, FileMode.Create);

                BinaryWriter bw = new BinaryWriter(fs);
                byte[] Content = iDocumentInfo.Document;
                bw.Write(Content);
                bw.Flush();
                bw.Close();
                fs.Close();

                return workbookPath;
            }

            return null;
        }


        /// <summary>
        ///  Open Workbook provided as path.
        /// </summary>
        /// <param name="lPath">Path of Workbook</param>
        /// <returns>Success - true, false - failed</returns>
        public bool OpenWorkbook(string lPath)
        {
            // Events and alerts are switched off so that opening the workbook runs no event
            // handlers or prompts. They are restored before the method returns, also when both
            // open attempts fail.
            bool eventsReset = EaSession.Instance.XlApplication.EnableEvents;
            bool alertsReset = EaSession.Instance.XlApplication.DisplayAlerts;

            EaSession.Instance.XlApplication.EnableEvents = false;
            EaSession.Instance.XlApplication.DisplayAlerts = false;

            IWorkbook xlWorkbook = null;

            try
            {
                // The optional COF hooks bracket the open. WorkbookBeforeOpen runs before the
                // first attempt, and WorkbookAfterOpen runs once in finally, after the first
                // attempt or after the retry, whichever ran last.
                if (CrCofGlobals.CofExcelOpenWorkbook != null)
                    CrCofGlobals.CofExcelOpenWorkbook.WorkbookBeforeOpen();

                // The first attempt passes false as the format argument. If it throws, an error
                // message is queued and a second attempt passes true. If that one also throws, a
                // warning is queued and xlWorkbook stays null.
                xlWorkbook = (IWorkbook)EaSession.Instance.XlApplication.Workbooks.Open(lPath,
                false,                                  /* Updating links */
                false,                                  /* ReadOnly */
                false        /* Format */
                );
            }
            catch
            {
                int messageId = 114002;
                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, messageId), null);

                try
                {
                    xlWorkbook = (IWorkbook)EaSession.Instance.XlApplication.Workbooks.Open(lPath,
                        false,                                  /* Updating links */
                        false,                                  /* ReadOnly */
                        true        /* Format */
                        );
                }
                catch (Exception)
                {
                    messageId = 114004;
                    CoMessengerConfig cnf = new CoMessengerConfig(CoeMessageType.Warning, messageId);
                    EaSession.Instance.Messenger.Add(cnf, null);
                }

            }
            finally
            {
                if (CrCofGlobals.CofExcelOpenWorkbook != null)
                    CrCofGlobals.CofExcelOpenWorkbook.WorkbookAfterOpen();
            }

            // Both attempts failed. Events and alerts are restored here because the restore
            // further down is not reached before returning false.
            if (xlWorkbook == null)
            {
                EaSession.Instance.XlApplication.EnableEvents = eventsReset;
                EaSession.Instance.XlApplication.DisplayAlerts = alertsReset;
                return false;
            }

            // make all hidden windows in the workbook visible
            var hidden_changed = false;
            foreach (IWindow xlWindow in xlWorkbook.Windows)
            {
                if (!xlWindow.Visible)
                {
                    xlWindow.Visible = true;
                    hidden_changed = true;
                }
            }

            // Create COF Workbook
            ICofWorkbook cof_workbook = DrameVel.Cof.Core.Excel.WorkbookCache.GetCofWorkbook(xlWorkbook.Workbook, true);

            // Activation comes before the events are switched back on and before
            // ActiveWbApplication is read into mPioneerWorkbook, so the field refers to the
            // workbook just opened.
            EaSession.Instance.ActivateWorkbook(cof_workbook, null);

            EaSession.Instance.XlApplication.EnableEvents = eventsReset;
            EaSession.Instance.XlApplication.DisplayAlerts = alertsReset;

            // The subclassed workbooks are refreshed only when a window was made visible, and only
            // after events are enabled again.
            if (hidden_changed)
                EaSession.Instance.XlCallBackHandler.UpdateSubclassedWorkbooks(true);

            mPioneerWorkbook = EaSession.Instance.ActiveWbApplication;

            return true;
        }


        /// <summary>
        /// Removes the BEx metadata from the given workbook and returns its content.
        /// </summary>
        /// <param name="iWorkbook">instance of  given workbook</param>
        /// <returns>the Bex Metadata in XmlDocument</returns>
        public XmlDocument ReadBExMetadataXml(IWorkbook iWorkbook, bool iIsXlsExtension)
        {
            // xmlContent takes the text of the first source that yields any. hasInnerText is set
            // only when the text came from a custom XML part, and later selects the path that
            // decompresses that part's inner text.
            string xmlContent = null;
            bool hasInnerText = false;

            // For .xls files the metadata is the script text named BExApplication on the
            // repository sheet. It is read and removed, and the sheet is deleted. A failure to
            // read the script is only logged, and the sheet is still deleted, which leaves
            // xmlContent null so the 3.x fallback below can run.
            if (iIsXlsExtension)
            {
                IWorksheet aWorksheet = iWorkbook.Worksheets.GetItem("BExRepositorySheet");
                if (aWorksheet != null)
                {
                    try
                    {
                        xmlContent = aWorksheet.GetScriptText("BExApplication");
                        aWorksheet.RemoveScriptText("BExApplication");
                    }
                    catch (Exception)
                    {
                        CoLogger.Write("Failed to read metadata from scripts collection", CoLogger.Severity.Verbose);
                    }
                    DeleteWorksheet(aWorksheet);
                }
            }
            else
            {
                // Other formats use the first custom XML part whose namespace equals the BEx
                // analyzer application namespace. That part is read and then deleted from the
                // workbook, and the loop stops there.
                foreach (ICustomXMLPart xmlPart in iWorkbook.CustomXMLParts)
                {
                    if (xmlPart.NamespaceURI == "http://www.sap.com/ip/bi/bexanalyzer/excel/application")
                    {
                        xmlContent = xmlPart.XML;
                        hasInnerText = true;
                        xmlPart.Delete();
                        break;
                    }
                }

                // Without such a part, the text frame of the shape named BExRepositorySheet on the
                // sheet of the same name is read. The shape and the sheet are deleted even when
                // the shape is missing, and hasInnerText stays false.
                if (!hasInnerText)
                {
                    IWorksheet aWorksheet = iWorkbook.Worksheets.GetItem("BExRepositorySheet");
                    if (aWorksheet != null)
                    {
                        IShape aShape = aWorksheet.Shapes?.GetItem("BExRepositorySheet");
                        if (aShape != null)
                        {
                            xmlContent = aShape.GetTextFromTextFrame2();
                        }
                        aWorksheet.Shapes?.DeleteItem("BExRepositorySheet");
                        DeleteWorksheet(aWorksheet);
                    }
                }
            }

            // When there is still no metadata, a sheet named SAPBEXqueries leads to the 3.x path.
            // GetBExXmlFrom3x of the helper in the separate AppDomain builds the XML. Trace output
            // in this domain during the call goes to a temporary listener, is written to the
            // verbose log and the listener is removed in finally. The SAPBEXqueries and
            // SAPBEXfilters sheets are then deleted.
            if (string.IsNullOrEmpty(xmlContent))
            {
                IWorksheet aWorksheet = iWorkbook.Worksheets.GetItem("SAPBEXqueries");
                if (aWorksheet != null)
                {
                    StringWriter sw = new StringWriter();
                    TextWriterTraceListener twtl = new TextWriterTraceListener(sw);
                    Trace.Listeners.Add(twtl);

                    try
                    {
                        mBExConverter = GetBEx35ConversionHelper();
                        MethodInfo method_call = mBExConverter.GetType().GetMethod("GetBExXmlFrom3x");
                        object[] args = new object[] { iWorkbook };
                        xmlContent = (string)method_call.Invoke(mBExConverter, args);
                        twtl.Flush();
                        string traceContent = sw.ToString();
                        if (traceContent != null)
                        {
                            traceContent = "Trace output from inner 3.5 --> 7.0 Conversion:\r\n" + traceContent;
                            CoLogger.Write(traceContent, CoLogger.Severity.Verbose);
                        }
                    }
                    finally
                    {
                        sw.Close();
                        twtl.Close();
                        Trace.Listeners.Remove(twtl);
                    }
                    if (aWorksheet != null)
                    {
                        DeleteWorksheet(aWorksheet);
                    }
                    aWorksheet = iWorkbook.Worksheets.GetItem("SAPBEXfilters");
                    if (aWorksheet != null)
                    {
                        DeleteWorksheet(aWorksheet);
                    }
                }
            }

            // Null or empty content from every source ends here with a null result.
            if (string.IsNullOrEmpty(xmlContent))
                return null;

            XmlDocument xmlDoc = new XmlDocument();

            // The log text separates the outcomes. Custom XML part content whose inner text
            // decompresses gets that text replaced (Case 3), or is kept as loaded when
            // decompression fails (Case 4). Other well-formed content is used as is (Case 1/6).
            // Content that is not well-formed XML is decompressed as a whole and parsed again
            // (Case 2/5).
            using (XmlReader xr = FortifiedXmlReaderFactory.Create(new StringReader(xmlContent)))
            {
                try
                {
                    xmlDoc.Load(xr);
                    if (hasInnerText)
                    {
                        try
                        {
                            // The part's InnerText is decompressed by the helper's DeCompress and
                            // parsed. The outer XML of the second top-level node of the result
                            // then replaces that inner text in the original XML string, which
                            // LoadXml parses again into xmlDoc. Exceptions on this path are caught
                            // and only logged.
                            mBExConverter = GetBEx35ConversionHelper();
                            MethodInfo method_call = mBExConverter.GetType().GetMethod("DeCompress");
                            object[] args = new object[] { xmlDoc.InnerText };
                            string innerXml = (string)method_call.Invoke(mBExConverter, args);
                            XmlDocument xmlDoc2 = new XmlDocument();

                            using (XmlReader xr2 = FortifiedXmlReaderFactory.Create(new StringReader(innerXml)))
                            {
                                xmlDoc2.Load(xr2);
                            }
                            // string.Replace works on the raw text, so every occurrence of the
                            // inner text in the XML string is replaced, not only the element
                            // content.
                            xmlContent = xmlContent.Replace(xmlDoc.InnerText, xmlDoc2.ChildNodes[1].OuterXml);
                            xmlDoc.LoadXml(xmlContent);
                            CoLogger.Write("BEx Workbook Conversion Info: Workbook of Case 3", CoLogger.Severity.Verbose);
                        }
                        catch (Exception)
                        {
                            CoLogger.Write("BEx Workbook Conversion Info: Workbook of Case 4", CoLogger.Severity.Verbose);
                        }
                    }
                    else
                    {
                        CoLogger.Write("BEx Workbook Conversion Info: Workbook of Case 1/6", CoLogger.Severity.Verbose);
                    }
                }
                catch (XmlException)
                {
                    // Content that does not parse as XML is taken as compressed. DeCompress turns
                    // the whole string into XML, which LoadXml parses. A failure here is not
                    // caught, and the method ends with that exception.
                    mBExConverter = GetBEx35ConversionHelper();
                    MethodInfo method_call = mBExConverter.GetType().GetMethod("DeCompress");
                    object[] args = new object[] { xmlContent };
                    xmlContent = (string)method_call.Invoke(mBExConverter, args);
                    xmlDoc.LoadXml(xmlContent);                                              
                    CoLogger.Write("BEx Workbook Conversion Info: Workbook of Case 2/5", CoLogger.Severity.Verbose);
                }
            }
            // The helper domain is unloaded once the document is built, so the next call that
            // needs the helper creates a new domain.
            UnloadBEx35ConversionHelper();

            return xmlDoc;
        }


        /// <summary>
        /// Creates a new BExWorkbook based on the given metadata.
        /// </summary>
        /// <param name="iDocument">the Xml Document which contains the Bex Metadata</param>
        /// <returns>the new <code>EaBExWorkbook</code> instance.</returns>
        public EaBExWorkbook ParseFromXmlDocument(XmlDocument iDocument)
        {
            return new EaBExWorkbook(iDocument);

        }


        /// <summary>
        /// Removes the protection from the BEx Workbook.
        /// </summary>
        /// <param name="bexWorkbook">BEx Workbook owning the protection information</param>
        /// <returns>true if workbook was protected false if it wasn't</returns>
        public bool RemoveBExProtectionIfProtected(EaBExWorkbook bexWorkbook)
        {
            // Only a PROTECT_WORKBOOK value of X goes on. Each protected sheet of the opened
            // workbook is then unprotected with WORKBOOK_PASSWORD, or with an empty password when
            // that property is missing. A sheet that refuses is logged and the loop continues. The
            // method still returns true, meaning protection was present, not that every sheet was
            // unprotected.
            if (!IsBExTrue(bexWorkbook.GetProperty("PROTECT_WORKBOOK")))
                return false;

            string password = bexWorkbook.GetProperty("WORKBOOK_PASSWORD") ?? string.Empty;

            foreach (IWorksheet aSheet in mPioneerWorkbook.Workbook.Worksheets)
            {
                try
                {
                    if (aSheet.ProtectContents)
                        aSheet.Unprotect(password);
                }
                catch (Exception ex)
                {
                    CoLogger.Write("BEx Workbook Conversion: Couldn't remove BEx protection from sheet " + aSheet.Name, ex, CoLogger.Severity.Error);
                }
            }

            return true;
        }


        /// <summary>
        /// Creates DataSources for the given item collection <code>dataProviders</code> in the Pioneer Workbook.
        /// </summary>
        /// <param name="iDataProviders">Collection of DataSources to be created in Pioneer. Null is not allowed</param>
        public void CreateDataSources(List<IBExDataProvider> iDataProviders)
        {
            // Only the first provider that gets past the key check gets NumberFillInTemplate 1,
            // and all later ones get -1. Providers skipped for a missing key do not use up the
            // flag.
            bool isInitial = true;

            foreach (IBExDataProvider aBExDataProvider in iDataProviders)
            {
                // A provider without a key is resolved through its GENUNIID on the BW system. When
                // it has no GENUNIID, or the lookup returns null or empty, it goes to
                // mNotConvertedDataProviders with a reason, and no data provider is created for
                // it.
                if (aBExDataProvider.Key == null)
                {
                    if (aBExDataProvider.Genuniid != null)
                    {
                        string tech_name = GetTechnicalNameFromGenuniid(aBExDataProvider.Genuniid);
                        aBExDataProvider.SetKey(tech_name);

                        if (string.IsNullOrEmpty(aBExDataProvider.Key))
                        {
                            mNotConvertedDataProviders.Add(aBExDataProvider, CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.Er.DP3", @"Could not retrieve Data Provider Key from BW system"));
                            CoLogger.Write("BEx Workbook Conversion Info: Couldn't convert DataSource :" + aBExDataProvider.Alias + " - Could not retrieve Data Provider Key from BW system", CoLogger.Severity.Error);
                            continue;
                        }
                    }
                    else
                    {
                        mNotConvertedDataProviders.Add(aBExDataProvider, CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.Er.DP1", @"GENUNIID not found"));
                        CoLogger.Write("BEx Workbook Conversion Info: Couldn't convert DataSource :" + aBExDataProvider.Alias + " - GENUNIID is missing", CoLogger.Severity.Error);
                        continue;
                    }
                }

                // The new provider is named by the BEx alias. Items and planning filters later
                // find it by name through DataProviderManager.GetDataProvider.
                ICrDataProvider dp = new CrDataProvider(mPioneerWorkbook.DataProviderManager, aBExDataProvider.Alias);
                if (isInitial)
                {
                    dp.NumberFillInTemplate = 1;
                    isInitial = false;
                }
                else
                    dp.NumberFillInTemplate = -1;

                dp.RefreshDataEntryEnabled.BoolValue = aBExDataProvider.DataEntryEnabled;
                dp.RefreshDataEntryEnabledIsInitial = false;

                IDataSourceInfo dataSourceInfo = null;
                // Both branches build the same info from the key and differ only in Type: Query,
                // or QueryView when the provider refers to a query view.
                if (!aBExDataProvider.RefersToQueryView)
                {
                    dataSourceInfo = new CoDataSourceInfo(aBExDataProvider.Key);
                    dataSourceInfo.Type = "Query";
                }
                else
                {
                    dataSourceInfo = new CoDataSourceInfo(aBExDataProvider.Key);
                    dataSourceInfo.Type = "QueryView";
                }
                // The display name falls back to the key when the BEx text is null or empty.
                if (!string.IsNullOrEmpty(aBExDataProvider.Text))
                    dataSourceInfo.Name = aBExDataProvider.Text;
                else
                    dataSourceInfo.Name = aBExDataProvider.Key;
                dataSourceInfo.SystemInfo = mSystemInfo;

                dp.SetDataSourceInfo(dataSourceInfo);
                dp.SyncRequested = false;

                // The connection is looked up by the system alias. A connection that is not a BW
                // RFC connection gives conversion version 0, which selects the oldest path below.
                CrConnection conn = CrSession.Instance.ConnectionManager.GetConnection(dataSourceInfo.SystemInfo.Alias);
                CrBwRfcConnection bwConn = conn as CrBwRfcConnection;

                Int32 conversionVersion = bwConn != null ? bwConn.ConversionVersion : 0;
                string notificationText = string.Empty;

                // With a saved view state, the BEx XML goes to the RFC that converts view objects,
                // and the returned XML becomes both the initial and the restart navigation state.
                // Without a saved view state, the provider is set to reset its data source
                // instead.
                if (aBExDataProvider.RestoreSavedViewState)
                {
                    byte[] workbookMetaData = null;
                    byte[] New_ViewObject_Buffer = null;
                    try
                    {
                        bool restoreNavStateWithChar_IAC = false;
                        bool? processVariables = null;
                        // The conversion version decides what is sent. Below 3, the IAC flag stays
                        // false and processVariables stays null. At 3, the flag is set and
                        // processVariables is the negation of the workbook's ProcessVariables, but
                        // the provider's own BExXmlString is still sent. At 4 or higher, the XML
                        // rebuilt by GetNewDpRefreshXml is sent.
                        if (conversionVersion >= 3)
                        {
                            restoreNavStateWithChar_IAC = true;
                            processVariables = !aBExDataProvider.Workbook.ProcessVariables;
                        }

                        if (conversionVersion >= 4)
                        {
                            workbookMetaData = Encoding.UTF8.GetBytes(aBExDataProvider.Workbook.GetNewDpRefreshXml(aBExDataProvider));
                        }
                        else
                        {
                            workbookMetaData = Encoding.UTF8.GetBytes(aBExDataProvider.BExXmlString);
                        }

                        // Any exception from building the bytes or from the RFC call is swallowed.
                        // The buffer then stays null, and the else branch below reports a view
                        // state that could not be restored.
                        New_ViewObject_Buffer = CrWorkbookConversionRfcProxy.call_RSAO_CONVERT_VIEW_OBJECT(dataSourceInfo.SystemInfo.RuntimeId, dataSourceInfo.SystemInfo.Alias,
                               workbookMetaData, aBExDataProvider.Alias, restoreNavStateWithChar_IAC, processVariables, out notificationText);
                    }
                    catch(Exception) { }

                    if (New_ViewObject_Buffer != null)
                    {
                        XmlDocument viewStateDoc = new XmlDocument();
                        using (XmlReader reader = FortifiedXmlReaderFactory.Create(new StringReader(System.Text.Encoding.UTF8.GetString(New_ViewObject_Buffer))))
                        {
                            viewStateDoc.Load(reader);
                        }

                        // A null result from FlagNonAoConditions leaves both navigation state
                        // properties unset.
                        string convertedViewState = CrCondition.FlagNonAoConditions(viewStateDoc);

                        if (convertedViewState != null)
                        {
                            dp.QvNavStateXmlInitial = convertedViewState;
                            dp.QvNavStateXmlRestart = convertedViewState;
                        }
                    }
                    else
                    {
                        // The failure is reported three ways: as a messenger error naming the
                        // alias, as an error log line, and as the localized notificationText
                        // stored with the provider for the conversion log.
                        int messageId = 113003;
                        CoMessengerConfig cnf = new CoMessengerConfig(CoeMessageType.Error, messageId);
                        cnf.Var1 = aBExDataProvider.Alias;
                        EaSession.Instance.Messenger.Add(cnf, null);
                        CoLogger.Write("BEx Workbook Conversion Info: Couldn't convert viewstate for " + aBExDataProvider.Alias, CoLogger.Severity.Error);
                        notificationText = CoLanguageOptions.GetLocalizedText("msg.ConvertViewFailed", @"The view state from data source {0} could not be restored.", aBExDataProvider.Alias);
                    }

                }
                else
                    dp.ResetDataSource.BoolValue = true;

                // Tabular views and local formulas are not converted. Each one adds a messenger
                // error and appends its text to notificationText, separated by a new line from
                // earlier text. The else-if branch only matters when the RFC left notificationText
                // null.
                if (aBExDataProvider.FlatList)
                {
                    if (!string.IsNullOrEmpty(notificationText))
                        notificationText += Environment.NewLine;
                    else if (notificationText == null)
                        notificationText = string.Empty;

                    int messageId = 113018;
                    CoMessengerConfig cnf = new CoMessengerConfig(CoeMessageType.Error, messageId);
                    cnf.Var1 = aBExDataProvider.Alias;
                    EaSession.Instance.Messenger.Add(cnf, null);
                    CoLogger.Write("BEx Workbook Conversion Info: Couldn't convert Flat List property for " + aBExDataProvider.Alias, CoLogger.Severity.Error);
                    notificationText += CoLanguageOptions.GetLocalizedText("msg.ConvertFlatListFailed", @"The Tabular View from data source {0} could not be converted as it is not supported.", aBExDataProvider.Alias);
                }

                if (aBExDataProvider.LocalFormulas?.Count > 0)
                {
                    if (!string.IsNullOrEmpty(notificationText))
                        notificationText += Environment.NewLine;
                    else if (notificationText == null)
                        notificationText = string.Empty;

                    string localFormulas = string.Empty;
                    // Joins the formula names with a comma and a space and no trailing separator.
                    // Example: F1, F2, F3 give "F1, F2, F3". A single entry skips the loop and
                    // gives just "F1".
                    for (int i = 0; i < (aBExDataProvider.LocalFormulas.Count) - 1; i++)
                        localFormulas += aBExDataProvider.LocalFormulas[i] + ", ";

                    localFormulas += aBExDataProvider.LocalFormulas[aBExDataProvider.LocalFormulas.Count - 1];

                    int messageId = 113019;
                    CoMessengerConfig cnf = new CoMessengerConfig(CoeMessageType.Error, messageId);
                    cnf.Var1 = aBExDataProvider.Alias;
                    cnf.Var2 = localFormulas;
                    EaSession.Instance.Messenger.Add(cnf, null);
                    CoLogger.Write("BEx Workbook Conversion Info: Couldn't convert local formulas \"" + localFormulas + "\" for " + aBExDataProvider.Alias, CoLogger.Severity.Error);
                    notificationText += CoLanguageOptions.GetLocalizedText("msg.ConvertLocalFormulas", @"Local formulas from data source {0} could not be converted as it is not supported: {1}.", aBExDataProvider.Alias, localFormulas);
                }

                // The provider is added and recorded as converted even when its view state,
                // tabular view or local formulas failed. Those failures live only in the
                // notification text.
                mPioneerWorkbook.DataProviderManager.AddDataProvider(dp);
                mConvertedDataProviders.Add(aBExDataProvider, notificationText);
            }
        }


        /// <summary>
        /// Creates Items for the given item collection <code>items</code> in the Pioneer Workbook.
        /// </summary>
        /// <param name="iItemsToConvert">Collection of EaBExItem (by ref.) to be created in Pioneer. Null is not allowed!</param>
        public void CreateItems(List<EaBExItem> iItemsToConvert)
        {
            // Each item's old BEx content and shapes are removed before conversion, whether or not
            // it is then converted. Items whose data provider name is not registered go to the
            // not-converted map, and this includes items of providers that CreateDataSources
            // skipped.
            foreach (EaBExItem aBExItem in iItemsToConvert)
            {
                // With false, grids and text elements whose BEx formats are off lose only their
                // contents and keep their formats. See ClearItemRange.
                ClearItemRange(aBExItem, false);
                DeleteItemShapes(aBExItem);

                if (mPioneerWorkbook.DataProviderManager.GetDataProvider(aBExItem.DataProvider) != null)
                {
                    CreateItem(aBExItem);
                }
                else
                {
                    mNotConvertedItems.Add(aBExItem, CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.Er.DP2", @"No Data Provider assigned to the Item"));
                    CoLogger.Write("BEx Workbook Conversion Info: No data provider assigned to item: " + aBExItem.Name, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Creates PlanningObjects for the given BEx button item in the Pioneer Workbook.
        /// </summary>
        /// <param name="iButtonItem">The BEx button item to be converted to a Pioneer Planning Object. Null is not allowed!</param>
        public void CreatePlanningObjectsFromButtonItem(EaBExItem iButtonItem)
        {
            // Each parsed command group becomes one planning function or planning sequence usage
            // in the workbook's planning object manager. A config whose Type is neither of the two
            // creates nothing and is not recorded.
            List<BExPlanningObjectConfig> planningObjectConfigs = ParsePlanningObjectsFromButtonItem(iButtonItem);

            if (planningObjectConfigs != null && planningObjectConfigs.Count > 0)
            {
                foreach (var planningObjectConfig in planningObjectConfigs)
                {
                    EaCommandPlanPropertyChange aCommand = null;

                    CrPlanningObjectUsage aPlanningObjectUsage = null;

                    CoPlanningObjectInfo aPlanningObjectInfo = new CoPlanningObjectInfo(planningObjectConfig.Type);
                    aPlanningObjectInfo.Id = planningObjectConfig.Name;
                    aPlanningObjectInfo.Name = planningObjectConfig.Name;
                    aPlanningObjectInfo.SystemInfo = mSystemInfo;

                    // Functions get a new function key, an optional aggregation level as delta
                    // ALVL, and a selector data provider when DATA_PROVIDER_FILTER names a
                    // registered provider. An unknown name leaves the selector unset.
                    if (planningObjectConfig.Type == CoePlanningObjectType.Function)
                    {
                        string pf_key = mPioneerWorkbook.PlanningObjectManager.GenerateNewPfKey();

                        aPlanningObjectUsage = new CrPlanningFunctionUsage(mPioneerWorkbook.PlanningObjectManager, pf_key);

                        if (!string.IsNullOrEmpty(planningObjectConfig.AggregationLevel))
                        {
                            CoPlanningObjectInfo aAggregationLevelInfo = new CoPlanningObjectInfo(CoePlanningObjectType.ALVL);
                            aAggregationLevelInfo.Id = planningObjectConfig.AggregationLevel;
                            aAggregationLevelInfo.Name = planningObjectConfig.AggregationLevel;
                            aAggregationLevelInfo.SystemInfo = mSystemInfo;

                            aPlanningObjectUsage.DeltaALVL = aAggregationLevelInfo;
                        }

                        ICrDataProvider dataProviderSelector = mPioneerWorkbook.DataProviderManager.GetDataProvider(planningObjectConfig.DataProviderFilter);
                        if (dataProviderSelector != null)
                            ((CrPlanningFunctionUsage)aPlanningObjectUsage).SelectorDataProvider = dataProviderSelector;
                    }
                    else if (planningObjectConfig.Type == CoePlanningObjectType.Sequence)
                    {
                        // Sequences only get a new sequence key. Aggregation level and data
                        // provider filter are not used for them.
                        string ps_key = mPioneerWorkbook.PlanningObjectManager.GenerateNewPsKey();

                        aPlanningObjectUsage = new CrPlanningSequenceUsage(mPioneerWorkbook.PlanningObjectManager, ps_key);
                    }

                    if (aPlanningObjectUsage != null)
                    {
                        aPlanningObjectUsage.ObjectInfo = aPlanningObjectInfo;
                        // ChangedData follows PROCESS_CHANGED_DATA, which is false when the button
                        // had no such command. The usage is added to the manager before its
                        // variables are handled.
                        aPlanningObjectUsage.ChangedData.BoolValue = planningObjectConfig.ProcessDelta;

                        mPioneerWorkbook.PlanningObjectManager.AddPlanObject(aPlanningObjectUsage);

                        // Logon and Assign run before GetVariable looks variables up by name. Each
                        // name and value pair becomes one variable config entry, and all entries
                        // go in one property-change command that the main command processor
                        // executes with IsForcingExecution set.
                        if (planningObjectConfig.Variables != null && planningObjectConfig.Variables.Count > 0)
                        {
                            //Ensure that variables are initialized.
                            aPlanningObjectUsage.EnsureLogon();
                            aPlanningObjectUsage.Assign();

                            List<CoPropertyBase> propertiesToApply = new List<CoPropertyBase>();

                            // Values holds pairs of variable name and value. Ranges arrive here as
                            // "low - high" from ParsePlanningObjectsFromButtonItem.
                            foreach (KeyValuePair<string, string> planningVariableValue in planningObjectConfig.Variables.Values)
                            {
                                CrPlanningConfigEntryVariable planningConfigVariable = new CrPlanningConfigEntryVariable(aPlanningObjectUsage);
                                planningConfigVariable.IsVariableEntry = true;
                                planningConfigVariable.Variable = aPlanningObjectUsage.GetVariable(planningVariableValue.Key);
                                planningConfigVariable.InputValue = planningVariableValue.Value;

                                CrPropertyPlanConfigEntry propertyPlanConfigEntry = new CrPropertyPlanConfigEntry();
                                propertyPlanConfigEntry.PlanConfigEntry = planningConfigVariable;

                                propertiesToApply.Add(propertyPlanConfigEntry);
                            }

                            if (propertiesToApply != null && propertiesToApply.Count > 0)
                            {
                                aCommand = (EaCommandPlanPropertyChange)EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.commands.changePlanProperty");
                                aCommand.TargetModels.Add(aPlanningObjectUsage);
                                aCommand.SourceProperties = propertiesToApply;
                                aCommand.IsForcingExecution = true;

                                EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(aCommand);
                            }
                        }

                        // BExPlanningObjectConfig is a struct, so this is a copy. The Alias set
                        // here, the key of the created usage, reaches only the entry stored for
                        // the log, not the list the parser returned.
                        BExPlanningObjectConfig convertedConfig = planningObjectConfig;
                        convertedConfig.Alias = aPlanningObjectUsage.Key.StringValue;
                        mConvertedPlanningObjects.Add(convertedConfig);
                    }
                }
            }
        }


        /// <summary>
        /// Sets Properties for the loaded Pioneer Workbook. 
        /// </summary>
        /// <param name="iBExWorkbook">BEx Workbook containing conversion relevant properties</param>
        public void SetWorkbookProperties(EaBExWorkbook iBExWorkbook)
        {
            // Refresh on open, variable merging and variable prompting are copied from the BEx
            // workbook. ProcessVariables drives both the forced prompt on the initial refresh and
            // storing prompts in the document. All BEx properties are kept on the workbook as a
            // BExProperties object.
            mPioneerWorkbook.RefreshOnOpen.BoolValue = iBExWorkbook.RefreshOnOpen;
            mPioneerWorkbook.VariableContainer.MergeVariables.BoolValue = iBExWorkbook.MergeVariables;

            if (mPioneerWorkbook.VariableContainer != null)
            {
                mPioneerWorkbook.VariableContainer.ForcePromptOnInitialRefresh.BoolValue = iBExWorkbook.ProcessVariables;
                mPioneerWorkbook.VariableContainer.StorePromptsInDocument.BoolValue = iBExWorkbook.ProcessVariables;
            }

            mPioneerWorkbook.BExProperties = new BExProperties(iBExWorkbook.GetAllProperties());
        }


        /// <summary>
        /// Deletes the items that where not converted formatwise and adds the items to the ignored items, if it's a grid, before deletion.
        /// </summary>
        /// <param name="iNotConvertedItems">BEx Items that could not be converted</param>
        /// <returns>Ignored Dictionary</returns>
        public Dictionary<EaBExItem, string> DeleteNotConvertedItems(List<EaBExItem> iNotConvertedItems)
        {
            // Each item's range is fully cleared, formats included, and its shapes are removed.
            // For grids, the linked charts are deleted too and returned as ignored items for the
            // log.
            Dictionary<EaBExItem, string> ignoredIitems = new Dictionary<EaBExItem, string>();

            foreach (EaBExItem aNotConvertedItem in iNotConvertedItems)
            {
                ClearItemRange(aNotConvertedItem, true);
                DeleteItemShapes(aNotConvertedItem);

                if (aNotConvertedItem.Type == EaBExItem.BExItemTypeEnum.GRID)
                {
                    Dictionary<EaBExItem, string> ignoredCharts = DeleteAssociatedCharts(aNotConvertedItem);
                    if (ignoredCharts != null && ignoredCharts.Count > 0)
                        ignoredIitems = ignoredCharts;
                }
            }

            return ignoredIitems;
        }


        /// <summary>
        /// Deletes BEx styles from Pioneer workbook
        /// </summary>
        public void DeleteBExStyles()
        {
            // Removes every style whose upper-cased name starts with SAPBEX, so a style named
            // SapBexHeader matches as well.
            foreach (IStyle aStyle in mPioneerWorkbook.Workbook.Styles)
            {
                if (aStyle.Name.ToUpperInvariant().StartsWith("SAPBEX"))
                    aStyle.Delete();
            }
        }


        /// <summary>
        /// Creates the Conversion log, a worksheet in Pioneer Workbook containing status information about the conversion.
        /// </summary>
        /// <param name="iIgnoredItems">Dictionary of ignored items (keys) with text descriptions (values)</param>
        public void CreateLog(Dictionary<EaBExItem, string> iIgnoredItems)
        {
            // The log type comes from a new WorkbookConversionConfiguration. Disabled writes
            // nothing, VeryHidden builds the sheet but hides it, and any other value shows it. The
            // conversion type for the setting text is read from the same object.
            var bexWbConvCfg = new WorkbookConversionConfiguration();
            if (bexWbConvCfg.LogType.Value != WorkbookConversionConfiguration.LogTypes.Disabled)
            {
                CoLogger.Write("BEx Workbook Conversion Info: Beginning of Conversion Log Summary", CoLogger.Severity.Information);
                
                IWorkbook activeWorkbook = mPioneerWorkbook.Workbook;
                IWorksheet logSheet = activeWorkbook.Worksheets.Add();
                bool setConversionName = true;

                // The new sheet is named Conversion Log (localized) only when no sheet has that
                // name yet. Otherwise it keeps the name Excel gave it.
                foreach (IWorksheet aSheet in activeWorkbook.Worksheets)
                {
                    if (aSheet.Name == CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.Title", "Conversion Log"))
                        setConversionName = false;
                }

                if (setConversionName)
                    logSheet.Name = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.Title", "Conversion Log");

                logSheet.Visible = bexWbConvCfg.LogType.Value != WorkbookConversionConfiguration.LogTypes.VeryHidden;

                IRange usedCell = logSheet.GetCells();

                // The exception-level styles mark the Status cells: level 3 for converted, level 8
                // for not converted and level 6 for ignored. Each is set to font size 10, in the
                // font of the first cell of the log sheet.
                IStyle style3 = activeWorkbook.Styles.GetItem(EaStyleSet.StyleNames.ExceptionLevel3);
                style3.Font.Size = 10;
                style3.Font.Name = usedCell.GetCell(1, 1).Font.Name;

                IStyle style6 = activeWorkbook.Styles.GetItem(EaStyleSet.StyleNames.ExceptionLevel6);
                style6.Font.Size = 10;
                style6.Font.Name = usedCell.GetCell(1, 1).Font.Name;

                IStyle style8 = activeWorkbook.Styles.GetItem(EaStyleSet.StyleNames.ExceptionLevel8);
                style8.Font.Size = 10;
                style8.Font.Name = usedCell.GetCell(1, 1).Font.Name;

                IRange rg = usedCell.GetCell(1, 1);

                // All cell values are gathered in toSet and written with one SetValue2 call at the
                // end. The array has one row per log entry plus 50, and the fixed title, header
                // and blank rows use at most 27 of those. Example: 2 converted and 1 skipped
                // provider, no planning objects, 4 converted, 1 failed and 2 ignored items give 60
                // rows.
                int rowCount = this.mConvertedDataProviders.Count + this.mNotConvertedDataProviders.Count + this.mConvertedPlanningObjects.Count + this.mConvertedItems.Count + this.mNotConvertedItems.Count + iIgnoredItems.Count + 50;
                int colCount = 6;

                // toSet is indexed [row, column] from 0, while GetCell here takes the column first
                // and the row second, so toSet[5, 4] and GetCell(4, 5) address the same cell.
                object[,] toSet = new object[rowCount, colCount];
                toSet[1, 1] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.Title", "Conversion Log");

                rg = usedCell.GetCell(1, 1);
                rg.Font.ColorIndex = 55;
                rg.Font.Bold = true;
                rg.Font.Size = 18;

                toSet[3, 1] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.Success", @"The conversion has been successfully completed");

                rg = usedCell.GetCell(1, 3);
                rg.Font.ColorIndex = 55;
                rg.Font.Bold = true;
                rg.Font.Size = 11;

                toSet[5, 1] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.WbId", @"BEx Workbook ID:");

                rg = usedCell.GetCell(1, 5);
                rg.Font.Bold = true;

                // Row 6 holds the workbook ID under its label in row 5, or a localized note when
                // the ID is empty.
                if (string.IsNullOrEmpty(mPioneerWorkbook.AnalyzerWbId))
                    toSet[6, 1] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.WbIdUnavailable", "Workbook ID unavailable.");
                else
                    toSet[6, 1] = mPioneerWorkbook.AnalyzerWbId;

                toSet[5, 4] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.CvtSetting", @"Following conversion setting was used:");

                rg = usedCell.GetCell(4, 5);
                rg.Font.Bold = true;

                // Three conversion types have a setting text. Any other value leaves that cell
                // empty.
                if (bexWbConvCfg.ConversionType.Value == WorkbookConversionConfiguration.ConversionTypes.AllHybrid)
                    toSet[6, 4] = CoLanguageOptions.GetLocalizedText("lbl.usrPref.WBConvAllSel", @"Convert all");
                else if (bexWbConvCfg.ConversionType.Value == WorkbookConversionConfiguration.ConversionTypes.DsHybrid)
                    toSet[6, 4] = CoLanguageOptions.GetLocalizedText("lbl.usrPref.WBConvDsCtSel", @"Convert data sources and crosstabs");
                else if (bexWbConvCfg.ConversionType.Value == WorkbookConversionConfiguration.ConversionTypes.DsOnly)
                    toSet[6, 4] = CoLanguageOptions.GetLocalizedText("lbl.usrPref.WBConvDsSel", @"Convert data sources only");

                //Data Providers

                int i = 9;

                toSet[i, 1] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.DataProviders", @"Data Providers:").ToString();
                // Section title rows span columns 0 to 4 and get a thick bottom border in color
                // 48. Header rows get a medium bottom border in color 17. The items section spans
                // columns 0 to 5 because of its extra Sheet Range column.
                rg = logSheet.GetRange(usedCell.GetCell(0, i), usedCell.GetCell(4, i));
                rg.Font.ColorIndex = 55;
                rg.Font.Bold = true;
                rg.Font.Size = 13;
                IBorder border2 = rg.GetBorder(XL_EDGE_BOTTOM);
                border2.ColorIndex = 48;
                border2.Weight = XL_BORDER_WEIGHT_THICK;

                i++;
                toSet[i, 0] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColStatus", @"Status").ToString();
                toSet[i, 1] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColType", @"Type").ToString();
                toSet[i, 2] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColText", @"Text").ToString();
                toSet[i, 3] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColAlias", @"Alias").ToString();
                toSet[i, 4] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColMessage", @"Message").ToString();

                rg = logSheet.GetRange(usedCell.GetCell(0, i), usedCell.GetCell(4, i));
                rg.Font.ColorIndex = 55;
                rg.Font.Bold = true;
                rg.Font.Size = 10;
                rg.Style.IncludeBorder = true;
                rg.Style.IncludeFont = true;
                border2 = rg.GetBorder(XL_EDGE_BOTTOM);
                border2.ColorIndex = 17;
                border2.Weight = XL_BORDER_WEIGHT_MEDIUM;

                // The title is in row 9 and the headers in row 10, then one blank row, so provider
                // entries start at row 12.
                i += 2;

                //1. Empty Row

                string convertedDps = string.Empty;
                int convertedBegin = i;

                foreach (var converted_dp in mConvertedDataProviders.Keys)
                {
                    toSet[i, 0] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.Converted", @"[Converted]");
                    toSet[i, 1] = "DATAPROVIDER";

                    if (string.IsNullOrEmpty(converted_dp.Text))
                        toSet[i, 2] = converted_dp.Key;
                    else
                        toSet[i, 2] = converted_dp.Text;

                    toSet[i, 3] = converted_dp.Alias;

                    // Each converted alias goes into the information log line, with its
                    // notification text in parentheses when it has one. Example: "DP_1, DP_2 (view
                    // state text)". The trailing ", " is cut below only when something was added.
                    convertedDps += converted_dp.Alias + (string.IsNullOrEmpty(mConvertedDataProviders[converted_dp]) ? "" : " (" + mConvertedDataProviders[converted_dp] + ")") + ", ";

                    toSet[i, 4] = mConvertedDataProviders[converted_dp];
                    i++;
                }

                // Only the Status column of the rows just written gets the style, and nothing is
                // styled when the group is empty.
                if (convertedBegin != i)
                {
                    rg = logSheet.GetRange(usedCell.GetCell(0, convertedBegin), usedCell.GetCell(0, i - 1));
                    rg.Style = style3;
                }

                if (convertedDps.Length > 2)
                {
                    convertedDps = convertedDps.Remove((convertedDps.Length) - 2);
                    CoLogger.Write("BEx Workbook Conversion Info: Converted DataSources: " + convertedDps, CoLogger.Severity.Information);
                }

                // A blank row separates converted from not converted providers only when both
                // groups have entries.
                if (mConvertedDataProviders.Count > 0 && mNotConvertedDataProviders.Count > 0)
                    i++; //2. Empty Row

                int notConvertedBegin = i;
                string notConvertedDps = string.Empty;

                foreach (var notconverted_dp in mNotConvertedDataProviders.Keys)
                {
                    toSet[i, 0] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.NotConverted", @"[Not Converted]");
                    toSet[i, 1] = "DATAPROVIDER";

                    if (string.IsNullOrEmpty(notconverted_dp.Text))
                        toSet[i, 2] = notconverted_dp.Key;
                    else
                        toSet[i, 2] = notconverted_dp.Text;

                    toSet[i, 3] = notconverted_dp.Alias;
                    toSet[i, 4] = mNotConvertedDataProviders[notconverted_dp];

                    notConvertedDps += notconverted_dp.Alias + " (" + mNotConvertedDataProviders[notconverted_dp] + "), ";
                    i++;
                }

                if (notConvertedBegin != i)
                {
                    rg = logSheet.GetRange(usedCell.GetCell(0, notConvertedBegin), usedCell.GetCell(0, i - 1));
                    rg.Style = style8;
                }

                if (notConvertedDps.Length > 2)
                {
                    notConvertedDps = notConvertedDps.Remove((notConvertedDps.Length) - 2);
                    CoLogger.Write("BEx Workbook Conversion Info: Not Converted DataSources: " + notConvertedDps, CoLogger.Severity.Information);
                }

                // Planning Functions

                if (mConvertedPlanningObjects.Count > 0)
                {
                    // The planning section, with its three blank rows in front, appears only when
                    // at least one planning object was converted.
                    i += 3; //3. Empty Row

                    toSet[i, 1] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.PlanObjects", @"Planning Objects:");
                    rg = logSheet.GetRange(usedCell.GetCell(0, i), usedCell.GetCell(4, i));
                    rg.Font.ColorIndex = 55;
                    rg.Font.Bold = true;
                    rg.Font.Size = 13;
                    IBorder border = rg.GetBorder(XL_EDGE_BOTTOM);
                    border.ColorIndex = 48;
                    border.Weight = XL_BORDER_WEIGHT_THICK;

                    i++;
                    toSet[i, 0] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColStatus", @"Status");
                    toSet[i, 1] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColType", @"Type");
                    toSet[i, 2] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColText", @"Text");
                    toSet[i, 3] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColAlias", @"Alias");
                    toSet[i, 4] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColMessage", @"Message");

                    rg = logSheet.GetRange(usedCell.GetCell(0, i), usedCell.GetCell(4, i));
                    rg.Font.ColorIndex = 55;
                    rg.Font.Bold = true;
                    rg.Font.Size = 10;
                    rg.Style.IncludeBorder = true;
                    rg.Style.IncludeFont = true;
                    border = rg.GetBorder(XL_EDGE_BOTTOM);
                    border.ColorIndex = 17;
                    border.Weight = XL_BORDER_WEIGHT_MEDIUM;

                    i += 2; //Empty Row

                    string convertedPos = string.Empty;
                    int convertedPoBegin = i;

                    foreach (BExPlanningObjectConfig poConfig in mConvertedPlanningObjects)
                    {
                        toSet[i, 0] = CoLanguageOptions.GetLocalizedText("lbl.CvtWL.Converted", "[Converted]");

                        if (poConfig.Type == CoePlanningObjectType.Function)
                            toSet[i, 1] = "PLANNINGFUNCTION";
                        else
                            toSet[i, 1] = "PLANNINGSEQUENCE";

                        toSet[i, 2] = poConfig.Name;
                        toSet[i, 3] = poConfig.Alias;

                        convertedPos += poConfig.Alias + ", ";

                        i++;
                    }

                    if (convertedPoBegin != i)
                    {
                        rg = logSheet.GetRange(usedCell.GetCell(0, convertedPoBegin), usedCell.GetCell(0, i - 1));
                        rg.Style = style3;
                    }

                    if (convertedPos.Length > 2)
                    {
                        convertedPos = convertedPos.Remove((convertedPos.Length) - 2);
                        CoLogger.Write("BEx Workbook Conversion Info: Converted Planning Objects: " + convertedPos, CoLogger.Severity.Information);
                    }
                }

                // Items

                i += 3; //3. Empty Row

                // The items section is always written, so with no items it shows just its title
                // and headers.
                toSet[i, 1] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.Items", @"Items:");
                rg = logSheet.GetRange(usedCell.GetCell(0, i), usedCell.GetCell(5, i));
                rg.Font.ColorIndex = 55;
                rg.Font.Bold = true;
                rg.Font.Size = 13;
                IBorder border3 = rg.GetBorder(XL_EDGE_BOTTOM);
                border3.ColorIndex = 48;
                border3.Weight = XL_BORDER_WEIGHT_THICK;

                i++;
                toSet[i, 0] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColStatus", @"Status");
                toSet[i, 1] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColType", @"Type");
                toSet[i, 2] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColName", @"Name");
                toSet[i, 3] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColDP", @"Data Provider");
                toSet[i, 4] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColMessage", @"Message");
                toSet[i, 5] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.ColRange", @"Sheet Range");

                rg = logSheet.GetRange(usedCell.GetCell(0, i), usedCell.GetCell(5, i));
                rg.Font.ColorIndex = 55;
                rg.Font.Bold = true;
                rg.Font.Size = 10;
                rg.Style.IncludeBorder = true;
                rg.Style.IncludeFont = true;
                border3 = rg.GetBorder(XL_EDGE_BOTTOM);
                border3.ColorIndex = 17;
                border3.Weight = XL_BORDER_WEIGHT_MEDIUM;

                i += 2; //Empty Row

                string hyperLink;
                string adress;
                string addrForMultipleCellItems;
                string convertedItems = string.Empty;
                int convertedItemBegin = i;

                // Converted, not converted and ignored items share one row layout: status, type,
                // name, data provider, message and, in column 5, a HYPERLINK formula that jumps to
                // the item's sheet.
                foreach (EaBExItem aItem in mConvertedItems.Keys)
                {
                    adress = string.Empty;
                    addrForMultipleCellItems = string.Empty;
                    toSet[i, 0] = CoLanguageOptions.GetLocalizedText("lbl.CvtWL.Converted", "[Converted]");
                    toSet[i, 1] = aItem.Type.ToString();
                    toSet[i, 2] = aItem.Name;
                    toSet[i, 3] = aItem.DataProvider;
                    toSet[i, 4] = mConvertedItems[aItem];

                    // The link label is RangeAddress without dollar signs, or the sheet name when
                    // there is no address. Example: Tab1!$B$3:$D$9 is shown as Tab1!B3:D9.
                    if (!string.IsNullOrEmpty(aItem.RangeAddress))
                        adress = aItem.RangeAddress.Replace("$", string.Empty);

                    addrForMultipleCellItems = adress;

                    if (string.IsNullOrEmpty(adress) && !string.IsNullOrEmpty(aItem.Sheet))
                    {
                        adress = aItem.Sheet + "!A1";
                        addrForMultipleCellItems = aItem.Sheet;
                    }

                    // The link target is an Excel string expression: "#'Sheet'!" joined to the
                    // range, with A1 when Range is empty. Example: sheet Tab1 and range B3 give
                    // =HYPERLINK("#'Tab1'!"&("B3"), "Tab1!B3:D9").
                    hyperLink = "\"#'" + aItem.Sheet + "'!\"&(\"" + (string.IsNullOrEmpty(aItem.Range) ? "A1" : aItem.Range) + "\")";
                    toSet[i, 5] = string.Format(@"=HYPERLINK({0}, ""{1}"")", hyperLink, addrForMultipleCellItems);

                    convertedItems += aItem.Name + ", ";

                    i++;
                }

                if (convertedItemBegin != i)
                {
                    rg = logSheet.GetRange(usedCell.GetCell(0, convertedItemBegin), usedCell.GetCell(0, i - 1));
                    rg.Style = style3;
                }

                if (convertedItems.Length > 2)
                {
                    convertedItems = convertedItems.Remove((convertedItems.Length) - 2);
                    CoLogger.Write("BEx Workbook Conversion Info: Converted Items: " + convertedItems, CoLogger.Severity.Information);
                }

                // One blank row follows the converted items, and one follows the not converted
                // items, each only when that group has entries.
                if (mConvertedItems.Count > 0)
                    i++; //Empty Row

                string notConvertedItems = string.Empty;
                int notConvertedItemBegin = i;

                foreach (EaBExItem aItem in mNotConvertedItems.Keys)
                {
                    adress = string.Empty;
                    addrForMultipleCellItems = string.Empty;
                    toSet[i, 0] = CoLanguageOptions.GetLocalizedText("lbl.CvtWL.NotConverted", "[Not Converted]");
                    toSet[i, 1] = aItem.Type.ToString();
                    toSet[i, 2] = aItem.Name;
                    toSet[i, 3] = aItem.DataProvider;
                    toSet[i, 4] = mNotConvertedItems[aItem];

                    if (!string.IsNullOrEmpty(aItem.RangeAddress))
                        adress = aItem.RangeAddress.Replace("$", string.Empty);

                    addrForMultipleCellItems = adress;

                    if (string.IsNullOrEmpty(adress) && !string.IsNullOrEmpty(aItem.Sheet))
                    {
                        adress = aItem.Sheet + "!A1";
                        addrForMultipleCellItems = aItem.Sheet;
                    }

                    hyperLink = "\"#'" + aItem.Sheet + "'!\"&(\"" + (string.IsNullOrEmpty(aItem.Range) ? "A1" : aItem.Range) + "\")";
                    toSet[i, 5] = string.Format(@"=HYPERLINK({0}, ""{1}"")", hyperLink, addrForMultipleCellItems);

                    notConvertedItems += aItem.Name + " (" + mNotConvertedItems[aItem] + "), ";

                    i++;
                }

                if (notConvertedItemBegin != i)
                {
                    rg = logSheet.GetRange(usedCell.GetCell(0, notConvertedItemBegin), usedCell.GetCell(0, i - 1));
                    rg.Style = style8;
                }

                if (notConvertedItems.Length > 2)
                {
                    notConvertedItems = notConvertedItems.Remove((notConvertedItems.Length) - 2);
                    CoLogger.Write("BEx Workbook Conversion Info: Not Converted Items: " + notConvertedItems, CoLogger.Severity.Information);
                }

                if (mNotConvertedItems.Count > 0)
                    i++; //Empty Row

                string ignoredItems = string.Empty;
                int ignoredItemBegin = i;

                foreach (EaBExItem aItem in iIgnoredItems.Keys)
                {
                    adress = string.Empty;
                    addrForMultipleCellItems = string.Empty;
                    toSet[i, 0] = CoLanguageOptions.GetLocalizedText("lbl.CvtWL.Ignored", "[Ignored]");
                    toSet[i, 1] = aItem.Type.ToString();
                    toSet[i, 2] = aItem.Name;
                    toSet[i, 3] = aItem.DataProvider;
                    toSet[i, 4] = iIgnoredItems[aItem];

                    // An ignored button gets a cell comment in its Message cell. The comment lists
                    // the button text, the command range and each command as name, index and
                    // value, one per line. The index dictionary drives the loop, and its command
                    // ids are looked up in the name and value dictionaries.
                    if (aItem.Type == EaBExItem.BExItemTypeEnum.BUTTON)
                    {
                        IRange rg2 = usedCell.GetCell(4, i);
                        StringBuilder sb2 = new StringBuilder();

                        string text = aItem.GetProperty(EaBExConversionConstants.ItemProperties.Button.BUTTONTEXT) as string;
                        if( !string.IsNullOrEmpty(text))
                            sb2.Append(CoLanguageOptions.GetLocalizedText("lbl.CvtWL.ColText", @"Text")).Append(": ").Append(text).Append("\n\n");

                        string commandRange = aItem.GetProperty(EaBExConversionConstants.ItemProperties.Button.COMMAND_RANGE_ADDRESS) as string;
                        if ( !string.IsNullOrEmpty(commandRange))
                            sb2.Append(CoLanguageOptions.GetLocalizedText("lbl.CvtWL.ColCmdRange", @"Command Range")).Append(": ").Append(commandRange).Append("\n\n");

                        Dictionary<string, string> commandNames = aItem.GetProperty(EaBExConversionConstants.ItemProperties.Button.COMMAND_NAME) as Dictionary<string, string>;
                        Dictionary<string, string> commandIndices = aItem.GetProperty(EaBExConversionConstants.ItemProperties.Button.COMMAND_INDEX) as Dictionary<string, string>;
                        Dictionary<string, string> commandValues = aItem.GetProperty(EaBExConversionConstants.ItemProperties.Button.COMMAND_VALUE) as Dictionary<string, string>;

                        if ( commandIndices != null && commandIndices.Count > 0)
                        {
                            StringBuilder sb1 = new StringBuilder();

                            foreach (string bexCmdId in commandIndices.Keys)
                            {
                                string bexCmdName = commandNames[bexCmdId];
                                string bexCmdIndex = commandIndices[bexCmdId];
                                string bexCmdValue = commandValues[bexCmdId];

                                sb1.Append(bexCmdName + " " + bexCmdIndex + " " + bexCmdValue + "\n");
                            }

                            if (sb1.Length > 0)
                                sb2.Append(CoLanguageOptions.GetLocalizedText("lbl.CvtWL.ColCommand", @"Command")).Append(":\n").Append(sb1.ToString());
                        }

                        if (sb2.Length > 0)
                            rg2.AddComment(sb2.ToString(), true);
                    }

                    if (!string.IsNullOrEmpty(aItem.RangeAddress))
                        adress = aItem.RangeAddress.Replace("$", string.Empty);

                    addrForMultipleCellItems = adress;

                    if (string.IsNullOrEmpty(adress) && !string.IsNullOrEmpty(aItem.Sheet))
                    {
                        adress = aItem.Sheet + "!A1";
                        addrForMultipleCellItems = aItem.Sheet;
                    }

                    hyperLink = "\"#'" + aItem.Sheet + "'!\"&(\"" + (string.IsNullOrEmpty(aItem.Range) ? "A1" : aItem.Range) + "\")";
                    toSet[i, 5] = string.Format(@"=HYPERLINK({0}, ""{1}"")", hyperLink, addrForMultipleCellItems);

                    ignoredItems += aItem.Name + " (" + iIgnoredItems[aItem] + "), ";

                    i++;
                }

                if (ignoredItemBegin != i)
                {
                    rg = logSheet.GetRange(usedCell.GetCell(0, ignoredItemBegin), usedCell.GetCell(0, i - 1));
                    rg.Style = style6;
                }

                if (ignoredItems.Length > 2)
                {
                    ignoredItems = ignoredItems.Remove((ignoredItems.Length) - 2);
                    CoLogger.Write("BEx Workbook Conversion Info: Ignored Items: " + ignoredItems, CoLogger.Severity.Information);
                }

                // set data
                rg = logSheet.GetRange(usedCell.GetCell(0, 0), usedCell.GetCell(colCount - 1, i));
                // This one write fills columns 0 to 5 of rows 0 to i. The rows of toSet after i
                // lie outside the range.
                rg.SetValue2(toSet);

                // set column width
                logSheet.GetRange(usedCell.GetCell(0, 8), usedCell.GetCell(5, i)).Columns.AutoFit();
            }
            else
            {
                CoLogger.Write("BEx Workbook Conversion Info: Conversion Log is disabled", CoLogger.Severity.Verbose);
            }
        }

        #endregion

        /// <summary>
        /// BExGetData and BExGetCellData formulas that name the BEx add-in by its path lose the
        /// path, so that they call the functions of this add-in.
        /// </summary>
        public void RemovePathsFromBExFormulas()
        {
            foreach (IWorksheet aWorksheet in mPioneerWorkbook.Workbook.Worksheets)
            {
                IRange usedRange = aWorksheet.UsedRange;
                if (usedRange == null)
                {
                    continue;
                }

                // UsedRange.Formula gives a 2D array for a range of several cells and a single
                // value for one cell. Both forms are handled, and cells that do not hold a string
                // are skipped.
                object formulas = usedRange.Formula;
                if (formulas is object[,] formulaArray)
                {
                    bool changed = false;
                    // The bounds are read from the array itself rather than assumed to start at 0.
                    for (int row = formulaArray.GetLowerBound(0); row <= formulaArray.GetUpperBound(0); row++)
                    {
                        for (int col = formulaArray.GetLowerBound(1); col <= formulaArray.GetUpperBound(1); col++)
                        {
                            if (formulaArray[row, col] is string formula && RemoveBexPath(formula, ref formulaArray[row, col]))
                            {
                                changed = true;
                            }
                        }
                    }
                    // The range is written back only when a formula changed, so sheets without BEx
                    // paths are left as they are.
                    if (changed)
                    {
                        usedRange.Formula = formulaArray;
                    }
                }
                else if (formulas is string formula)
                {
                    object content = formula;
                    if (RemoveBexPath(formula, ref content))
                    {
                        usedRange.Formula = content;
                    }
                }
            }
        }

        #region Helper Methods

        /// <summary>
        /// Rewrites a formula only when it calls BExGetData or BExGetCellData through a
        /// sheet-qualified reference ('!bexgetdata, tested in lower case) and REGEX finds a path to
        /// the add-in file. Every such path in the formula is then removed. Returns whether
        /// cContent was replaced; on false, cContent keeps its value.
        /// </summary>
        private static bool RemoveBexPath(string iFormula, ref object cContent)
        {
            if (iFormula.ToLowerInvariant().Contains("'!bexgetdata") || iFormula.ToLowerInvariant().Contains("'!bexgetcelldata"))
            {
                if (Regex.IsMatch(iFormula, REGEX, RegexOptions.IgnoreCase))
                {
                    cContent = Regex.Replace(iFormula, REGEX, string.Empty, RegexOptions.IgnoreCase);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Creates the helper on first use and reuses it until UnloadBEx35ConversionHelper runs.
        /// The new domain copies the current domain's evidence, uses the current base directory and
        /// has the folder of the executing assembly as its relative search path, with shadow
        /// copying on. It then loads BiConversionUtils and creates BEx35ConversionHelper by name.
        /// </summary>
        private object GetBEx35ConversionHelper()
        {
            if (mBExConverter == null)
            {
                // CodeBase is a URI, and LocalPath turns it into a file path that
                // Path.GetDirectoryName can use.
                string assemblyLocation = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;
                Evidence domainEvidence = new Evidence(AppDomain.CurrentDomain.Evidence);
                mAppDomain = AppDomain.CreateDomain("BEx_Conversion_AppDomain", domainEvidence, AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(assemblyLocation), true);
                Assembly converterAssm = mAppDomain.Load("BiConversionUtils");
                mBExConverter = converterAssm.CreateInstance("dramevel.ip.bi.pioneer.conversion_utils.BEx35ConversionHelper");
            }

            return mBExConverter;
        }

        /// <summary>
        /// Drops the helper reference and unloads its domain. Both fields are reset, so the next
        /// GetBEx35ConversionHelper call builds a new domain.
        /// </summary>
        private void UnloadBEx35ConversionHelper()
        {
            if (mBExConverter != null)
            {
                mBExConverter = null;
            }

            if (mAppDomain != null)
            {
                AppDomain.Unload(mAppDomain);
                mAppDomain = null;
            }
        }

        /// <summary>
        /// Clears the item's cells. With iForceClearFormats everything is cleared. Otherwise a grid
        /// without BEx formatting, or a text element without display formats, keeps its cell
        /// formats and loses only contents. Other items, and grids or text elements whose flag is
        /// X, lose their formats too. Nothing happens when the address gives no range.
        /// </summary>
        private void ClearItemRange(EaBExItem iItem, bool iForceClearFormats)
        {
            EaRange range = mPioneerWorkbook.GetRangeFromAddress(iItem.RangeAddress);

            if (range != null && range.GetXlRange() != null)
            {
                if (iForceClearFormats)
                {
                    range.GetXlRange().Clear();
                }
                else
                {
                    //Data of static items and Input elements has to be deleted otherwise data entries get lost
                    if ((iItem.Type == EaBExItem.BExItemTypeEnum.GRID && !IsBExTrue(iItem.GetProperty(EaBExConversionConstants.ItemProperties.Grid.FORMAT) as string)) || (iItem.Type == EaBExItem.BExItemTypeEnum.TEXT_ELEMENT && !IsBExTrue(iItem.GetProperty(EaBExConversionConstants.ItemProperties.TextElement.DISPLAY_FORMATS) as string)))
                    {
                        range.GetXlRange().ClearContents();
                    }
                    //ClearFormats for rest of the items
                    else
                    {
                        range.GetXlRange().Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Removes every shape tied to the item: the named shapes, the scroll shapes, the design
        /// shape and, for buttons, the shape named after the item. Nothing is removed when no
        /// range is found for the item's address.
        /// </summary>
        private void DeleteItemShapes(EaBExItem iItem)
        {
            EaRange range = mPioneerWorkbook.GetRangeFromAddress(iItem.RangeAddress);
            if (range == null)
                return;
            // SHAPE_NAME holds a dictionary, and only its values are used as shape names. A name
            // with no matching shape, or a sheet without a shapes collection, is skipped.
            Dictionary<string, string> shapes = iItem.GetProperty(EaBExConversionConstants.ItemProperties.Internal.SHAPE_NAME) as Dictionary<string, string>;
            if (shapes != null && shapes.Values.Count > 0)
            {
                foreach (string shapeName in shapes.Values)
                {
                    IShape testShape = range.Worksheet.Worksheet.Shapes?.GetItem(shapeName);
                    if (testShape != null)
                        testShape.Delete();
                }
            }

            List<string> scrollShapes = iItem.GetScrollShapes();
            if (scrollShapes != null && scrollShapes.Count > 0)
            {
                foreach (string shape in scrollShapes)
                {
                    IShape testShape = range.Worksheet.Worksheet.Shapes?.GetItem(shape);
                    if (testShape != null)
                        testShape.Delete();
                }
            }

            string designShape = iItem.GetProperty(EaBExConversionConstants.ItemProperties.Internal.DESIGN_SHAPE) as string;
            if (designShape != null)
            {
                IShape testShape = range.Worksheet.Worksheet.Shapes?.GetItem(designShape);
                if (testShape != null)
                    testShape.Delete();
            }

            if (iItem.Type == EaBExItem.BExItemTypeEnum.BUTTON)
            {
                IShape buttonShape = range.Worksheet.Worksheet.Shapes?.GetItem(iItem.Name);
                if (buttonShape != null)
                    buttonShape.Delete();
            }
        }

        /// <summary>
        /// Charts are listed on the grid by matching keys in the CHART and CHART_SHEET
        /// dictionaries. For each chart, a clone of the grid item typed CHART gets the chart's
        /// name, its sheet and an empty range. The chart is deleted from its sheet, and the clone
        /// is returned with a message naming the grid. There are no entries when either dictionary
        /// is missing or empty.
        /// </summary>
        private Dictionary<EaBExItem, string> DeleteAssociatedCharts(EaBExItem iGridItem)
        {
            Dictionary<EaBExItem, string> ignoredCharts = new Dictionary<EaBExItem, string>();

            Dictionary<string, string> chartNames = iGridItem.GetProperty(EaBExConversionConstants.ItemProperties.Grid.CHART) as Dictionary<string, string>;
            Dictionary<string, string> chartSheets = iGridItem.GetProperty(EaBExConversionConstants.ItemProperties.Grid.CHART_SHEET) as Dictionary<string, string>;

            if (chartNames != null && chartNames.Count > 0 && chartSheets != null && chartSheets.Count > 0)
            {
                foreach (string key in chartNames.Keys)
                {
                    string chartName = chartNames[key];
                    string chartSheet = chartSheets[key];

                    if (chartName != null && chartSheet != null)
                    {
                        EaBExItem aIgnoredItem = (EaBExItem)iGridItem.Clone();
                        aIgnoredItem.Type = EaBExItem.BExItemTypeEnum.CHART;

                        if (!string.IsNullOrEmpty(chartName))
                            aIgnoredItem.Name = chartName;

                        if (!string.IsNullOrEmpty(chartSheet))
                        {
                            aIgnoredItem.Sheet = chartSheet;
                            aIgnoredItem.Range = string.Empty;
                        }

                        aIgnoredItem.Type = EaBExItem.BExItemTypeEnum.CHART;

                        IWorksheet logSheet = mPioneerWorkbook.Workbook.Worksheets.GetItem(chartSheet);
                        // A chart that is no longer present on the sheet is skipped.
                        logSheet.GetChart(chartName)?.Delete();
                        ignoredCharts.Add(aIgnoredItem, CoLanguageOptions.GetLocalizedText("lbl.CvtWL.Msg.ChartAss", "Chart associated with grid {0}", iGridItem.Name));
                    }
                }
            }

            return ignoredCharts;
        }

        /// <summary>
        /// Sends one item to the creator for its type. Items that are not convertible go to the
        /// not-converted map. Types without a case, such as buttons, do nothing here but still
        /// count as converted when convertible. An exception from a creator puts the item in the
        /// not-converted map by indexer, replacing any earlier entry, and is logged, not rethrown.
        /// </summary>
        private void CreateItem(EaBExItem iItem)
        {
            try
            {
                if (!iItem.IsConvertible)
                {
                    mNotConvertedItems.Add(iItem, CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.Er.Cvtable", @"Item isn't convertible"));
                    CoLogger.Write("BEx Workbook Conversion Info: Item " + iItem.Name + " isn't convertible", CoLogger.Severity.Verbose);
                }
                else
                {
                    switch (iItem.Type)
                    {
                        case EaBExItem.BExItemTypeEnum.GRID:
                            CreateCrosstab(iItem);
                            break;

                        case EaBExItem.BExItemTypeEnum.LIST_OF_FILTERS:
                            CreateFilterFormulas(iItem);
                            break;

                        case EaBExItem.BExItemTypeEnum.LIST_OF_MESSAGES:
                            CreateMessagesFormula(iItem);
                            break;

                        case EaBExItem.BExItemTypeEnum.TEXT_ELEMENT:
                            CreateTextFormulas(iItem);
                            break;

                        case EaBExItem.BExItemTypeEnum.DROPDOWN:
                        case EaBExItem.BExItemTypeEnum.RADIO:
                        case EaBExItem.BExItemTypeEnum.CHECKBOX:
                            CreateFilterComponentFormulas(iItem);
                            break;
                    }

                    // An item that a text element already logged as not converted is not counted
                    // as converted.
                    if (!mNotConvertedItems.ContainsKey(iItem))
                        mConvertedItems.Add(iItem, String.Empty);
                }
            }
            catch (Exception ex)
            {
                mNotConvertedItems[iItem] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.Er.Error", @"Error while converting item");
                CoLogger.Write("BEx Workbook Conversion Error: Couldn't convert item " + iItem.Name, ex, CoLogger.Severity.Error);
            }
        }


        /// <summary>
        /// Creates a crosstab on the item's range, bound to the data provider the BEx item names.
        /// It copies AutoFit, repeated members, scaling units in the header and the FORMAT flag as
        /// ApplyFormatting. It also records each associated chart as converted or not converted.
        /// </summary>
        private void CreateCrosstab(EaBExItem iItem)
        {
            if (iItem.Type != EaBExItem.BExItemTypeEnum.GRID)
                return;

            string itemId = mPioneerWorkbook.ItemManager.GenerateNewItemKey("Crosstab");

            EaItemGrid crosstab = EaItemGridFactory.CreateEaItemGrid(mPioneerWorkbook.ItemManager, itemId) as EaItemGrid;
            crosstab.Description.StringValue = iItem.Name;
            crosstab.AssignDataProvider(mPioneerWorkbook.DataProviderManager.GetDataProvider(iItem.DataProvider));
            crosstab.AutoFit.BoolValue = IsBExTrue(iItem.GetProperty(EaBExConversionConstants.ItemProperties.Grid.AUTOFIT) as string);

            // Suppressing new lines sets their number to 0. Otherwise the crosstab keeps the
            // number it was created with.
            if ((IsBExTrue(iItem.GetProperty(EaBExConversionConstants.ItemProperties.Grid.SUPPRESS_NEW_LINES) as string)))
            {
                crosstab.NumberOfNewLines.IntegerValue = 0;
            }

            // Either hierarchy icons or text prefixes map to the number-format display. With
            // neither, the display type is None.
            if (IsBExTrue(iItem.GetProperty(EaBExConversionConstants.ItemProperties.Grid.HIERARCHY_ICONS) as string) || IsBExTrue(iItem.GetProperty(EaBExConversionConstants.ItemProperties.Grid.HIERARCHY_TEXT_PREFIXES) as string))
            {
                crosstab.HierarchyDisplayType.HierarchyDisplayType = EaeHierarchyDisplayType.Numberformat;
            }
            else
            {
                crosstab.HierarchyDisplayType.HierarchyDisplayType = EaeHierarchyDisplayType.None;
            }

            crosstab.DisplayRepeatedTexts.BoolValue = iItem.RepeatMembers;
            crosstab.DisplayScalingUnitsInHeader.BoolValue = iItem.ShowScalingFactors;
            crosstab.ApplyFormatting.BoolValue = IsBExTrue(iItem.GetProperty(EaBExConversionConstants.ItemProperties.Grid.FORMAT) as string);

            // The same range is set as the current and the requested range, and the crosstab is
            // added to that range's worksheet.
            EaRange range = mPioneerWorkbook.GetRangeFromAddress(iItem.RangeAddress);
            crosstab.EaRange = range;
            crosstab.EaRangeRequested = range;

            range.Worksheet.AddItem(crosstab);

            // Chart name and sheet can be multiple
            Dictionary<string, string> chartNames = iItem.GetProperty(EaBExConversionConstants.ItemProperties.Grid.CHART) as Dictionary<string, string>;
            Dictionary<string, string> chartSheets = iItem.GetProperty(EaBExConversionConstants.ItemProperties.Grid.CHART_SHEET) as Dictionary<string, string>;

            // Support for charts of 3.5 workbooks: single chart name and sheet
            if (chartNames == null && chartSheets == null)
            {
                // Older workbooks store one chart as plain strings. These are wrapped into
                // one-entry dictionaries under key "0", so one loop handles both forms. Example:
                // CHART "Chart 1" and CHART_SHEET "Sheet2" become {"0": "Chart 1"} and {"0":
                // "Sheet2"}. The pair is used only when both strings are non-empty.
                string chartName = iItem.GetProperty(EaBExConversionConstants.ItemProperties.Grid.CHART) as string;
                string chartSheet = iItem.GetProperty(EaBExConversionConstants.ItemProperties.Grid.CHART_SHEET) as string;

                if (!string.IsNullOrEmpty(chartName) && !string.IsNullOrEmpty(chartSheet))
                {
                    chartNames = new Dictionary<string, string>(1);
                    chartSheets = new Dictionary<string, string>(1);

                    chartNames.Add("0", chartName);
                    chartSheets.Add("0", chartSheet);
                }
            }

            if (chartNames != null && chartNames.Count > 0 && chartSheets != null && chartSheets.Count > 0)
            {
                foreach (string key in chartNames.Keys)
                {
                    string chartName = chartNames[key];
                    string chartSheet = chartSheets[key];

                    // A chart found on its sheet becomes a chart item bound to the new crosstab on
                    // that sheet's worksheet model. It is logged as converted under a CHART clone
                    // of the grid item. A chart missing from its sheet, or a null name or sheet,
                    // is logged as not converted.
                    if (chartName != null && chartSheet != null)
                    {
                        EaBExItem aIgnoredItem = (EaBExItem)iItem.Clone();

                        if (!string.IsNullOrEmpty(chartName))
                            aIgnoredItem.Name = chartName;

                        if (!string.IsNullOrEmpty(chartSheet))
                        {
                            aIgnoredItem.Sheet = chartSheet;
                            aIgnoredItem.Range = string.Empty;
                        }

                        aIgnoredItem.Type = EaBExItem.BExItemTypeEnum.CHART;

                        IWorksheet logSheet = mPioneerWorkbook.Workbook.Worksheets.GetItem(chartSheet);
                        // The Excel sheet is mapped to its worksheet model through PioneerSheetId,
                        // and the chart item is added to that model.
                        EaWorksheet pioneerWorksheet = mPioneerWorkbook.ItemManager.GetEaWorksheetById(logSheet.PioneerSheetId);

                        IChart chart = logSheet.GetChart(chartName);

                        if (chart != null)
                        {
                            string chartId = mPioneerWorkbook.ItemManager.GenerateNewItemKey("Chart");

                            EaItemChart pioneerChart = new EaItemChart(crosstab, chartId, chart, pioneerWorksheet);
                            pioneerWorksheet.AddItem(pioneerChart);

                            mConvertedItems.Add(aIgnoredItem, CoLanguageOptions.GetLocalizedText("lbl.CvtWL.Msg.ChartAss", "Chart associated with grid {0}", iItem.Name));
                        }
                        else
                        {
                            mNotConvertedItems.Add(aIgnoredItem, CoLanguageOptions.GetLocalizedText("lbl.CvtWL.Er.Chart", "Couldn't convert associated chart") + " " + chartName);
                            CoLogger.Write("BEx Workbook Conversion Info: Couldn't convert associated chart " + chartName, CoLogger.Severity.Error);
                        }
                    }
                    else
                    {
                        EaBExItem aIgnoredItem = (EaBExItem)iItem.Clone();
                        aIgnoredItem.Type = EaBExItem.BExItemTypeEnum.CHART;

                        mNotConvertedItems.Add(aIgnoredItem, CoLanguageOptions.GetLocalizedText("lbl.CvtWL.Er.Chart", "Couldn't convert associated chart") + " " + chartName);
                        CoLogger.Write("BEx Workbook Conversion Info: Couldn't convert associated chart " + chartName, CoLogger.Severity.Error);
                    }
                }
            }

            // --------------------------------------------------------------------------------
            // If we set the EaRange on the item manually we should set the crosstab in-place
            // refresh string value as well, otherwise it won't be initially refreshed.
            // --------------------------------------------------------------------------------
            if (range != null && range.P != null && range.P.GetCell() != null)
            {
                // IgnoreEvents is set only while the placeholder text is written, and it is
                // restored to its earlier value in finally, also after an exception.
                var previousIgnoreEvents = EaSession.Instance.IgnoreEvents;
                try
                {
                    EaSession.Instance.IgnoreEvents = true;
                    range.P.GetCell().SetValue2(CoLanguageOptions.GetLocalizedText("msg.GridInplaceNotRefres", @"refresh not yet requested"));
                }
                finally
                {
                    EaSession.Instance.IgnoreEvents = previousIgnoreEvents;
                }
            }
        }


        /// <summary>
        /// Writes one filter formula per dimension, starting at the cell that range.P.GetCell()
        /// returns and moving down one row for each dimension.
        /// </summary>
        private void CreateFilterFormulas(EaBExItem iItem)
        {
            if (iItem.Type != EaBExItem.BExItemTypeEnum.LIST_OF_FILTERS)
                return;

            mPioneerWorkbook.DataProviderManager.GetDataProvider(iItem.DataProvider);

            List<string> dimensions = null;

            // filter dimensions are converted from both 'List of used Filter Types' buttons
            // it can be string...
            object filterDims = iItem.GetProperty(EaBExConversionConstants.ItemProperties.Filter.FILTER_DIMENSIONS);
            Dictionary<string, string> dictUsedFilterDimensions = filterDims as Dictionary<string, string>;

            // FILTER_DIMENSIONS has three forms. A single string gives one dimension. A missing or
            // empty dictionary means all dimensions of the BEx data provider. A dictionary maps
            // position strings to names, inserted at those positions: {"0": "DIM_A", "1": "DIM_B"}
            // gives [DIM_A, DIM_B]. int.Parse throws on a key that is not a number, and Insert
            // throws when a position is larger than the list built so far.
            if (filterDims != null && filterDims is string)
            {
                dimensions = new List<string>(1);
                dimensions.Add(filterDims as string);
            }
            //... or a Dictionary 
            else if (dictUsedFilterDimensions == null || dictUsedFilterDimensions.Count == 0)
            {
                dimensions = iItem.Workbook.GetDataProvider(iItem.DataProvider).GetDimensions();
            }
            else
            {
                dimensions = new List<string>(dictUsedFilterDimensions.Count);

                foreach (string strPosition in dictUsedFilterDimensions.Keys)
                {
                    int position = int.Parse(strPosition);
                    dimensions.Insert(position, dictUsedFilterDimensions[strPosition]);
                }
            }

            IRange workCell = mPioneerWorkbook.GetRangeFromAddress(iItem.RangeAddress).P.GetCell();

            foreach (string dimension in dimensions)
            {
                string presentation = "Text";
                // The presentation is Key when the BEx PRESENTATION equals KEY or KEY_TEXT, and
                // Text otherwise, also when it is missing. It is computed inside the loop but
                // comes out the same for every dimension.
                if (iItem.GetProperty(EaBExConversionConstants.ItemProperties.Filter.PRESENTATION) != null)
                {
                    if (iItem.GetProperty(EaBExConversionConstants.ItemProperties.Filter.PRESENTATION).Equals(EaBExConversionConstants.ItemProperties.Filter.KEY) || iItem.GetProperty(EaBExConversionConstants.ItemProperties.Filter.PRESENTATION).Equals(EaBExConversionConstants.ItemProperties.Filter.KEY_TEXT))
                        presentation = "Key";
                }

                string formula = "=" + EaUdfBase.FormulaNames.SAPGetDimensionEffectiveFilter + "(\"" + iItem.DataProvider + "\", \"" + dimension + "\", \"" + presentation + "\")";

                // With DISPLAY_CHAR_TEXT, the dimension name formula goes in the cell and the
                // filter one column to the right. Otherwise the filter takes the cell. Example:
                // provider DP_1 and dimension DIM_A give the SAPGetDimensionEffectiveFilter
                // formula with ("DP_1", "DIM_A", "Text").
                if (IsBExTrue(iItem.GetProperty(EaBExConversionConstants.ItemProperties.Filter.DISPLAY_CHAR_TEXT) as string))
                {
                    string charNameFormula = "=" + EaUdfBase.FormulaNames.SAPGetDimensionInfo + "(\"" + iItem.DataProvider + "\", \"" + dimension + "\", \"Name\")";
                    workCell.Formula = charNameFormula;
                    workCell.GetCell(1, 0).Formula = formula;
                }
                else
                {
                    workCell.Formula = formula;
                }

                workCell = workCell.GetCell(0, 1);
            }
        }


        /// <summary>
        /// Writes one messages formula into the cell that range.P.GetCell() returns. The level is
        /// error by default, information when BEx shows information or success messages, and
        /// warning when only warnings are shown. Information wins when both apply.
        /// </summary>
        private void CreateMessagesFormula(EaBExItem iItem)
        {
            if (iItem.Type != EaBExItem.BExItemTypeEnum.LIST_OF_MESSAGES)
                return;

            IRange workCell = mPioneerWorkbook.GetRangeFromAddress(iItem.RangeAddress).P.GetCell();

            string levelFilter = EaUdfGetMessages.SeverityError;

            if (IsBExTrue(iItem.GetProperty(EaBExConversionConstants.ItemProperties.Messages.DISPLAYINFORMATION) as string) || IsBExTrue(iItem.GetProperty(EaBExConversionConstants.ItemProperties.Messages.DISPLAYSUCCESS) as string))
            {
                levelFilter = EaUdfGetMessages.SeverityInformation;
            }
            else if (IsBExTrue(iItem.GetProperty(EaBExConversionConstants.ItemProperties.Messages.DISPLAYWARNINGS) as string))
            {
                levelFilter = EaUdfGetMessages.SeverityWarning;
            }

            string formula = "=" + EaUdfBase.FormulaNames.SAPListOfMessages + "(\"" + levelFilter + "\")";

            workCell.Formula = formula;
        }


        /// <summary>
        /// Writes text element formulas down from the cell that range.P.GetCell() returns.
        /// DISPLAY_TEXT_ELEMENTS is either one encoded string, parsed into a single element at key
        /// 0, or a dictionary whose values are parsed together with the data provider and the
        /// inline filter flag. The sorted dictionary yields elements in ascending key order. With
        /// neither elements nor DISPLAY_STATIC_FILTERS, nothing is written.
        /// </summary>
        private void CreateTextFormulas(EaBExItem iItem)
        {
            if (iItem.Type != EaBExItem.BExItemTypeEnum.TEXT_ELEMENT)
                return;

            IRange workCell = mPioneerWorkbook.GetRangeFromAddress(iItem.RangeAddress).P.GetCell();

            // Parse the description in info fields / text elements
            bool caption = IsBExTrue(iItem.GetProperty(EaBExConversionConstants.ItemProperties.TextElement.DISPLAY_CAPTION) as string);
            bool showFilterInline = IsBExTrue(iItem.GetProperty(EaBExConversionConstants.ItemProperties.TextElement.DISPLAY_STATIC_FILTERS) as string);

            SortedDictionary<int, BExTextElement> textElements = null;

            object textElementsOrString = iItem.GetProperty(EaBExConversionConstants.ItemProperties.TextElement.DISPLAY_TEXT_ELEMENTS);

            if (textElementsOrString != null)
            {
                if (textElementsOrString is string)
                {
                    textElements = new SortedDictionary<int, BExTextElement>();
                    BExTextElement? aTextElement = BExTextElementParser.ParseTextElement(textElementsOrString as string);

                    if (aTextElement != null)
                        textElements.Add(0, (BExTextElement)aTextElement);
                }
                else
                {
                    Dictionary<string, string> textElementsOrNull = null;
                    if((textElementsOrNull = textElementsOrString as Dictionary<string, string>) != null)

                    {
                        IBExDataProvider dataProvider = iItem.Workbook.GetDataProvider(iItem.DataProvider);
                        textElements = BExTextElementParser.ParseTextElements(textElementsOrNull.Values.ToList(), dataProvider, showFilterInline);
                    }
                }
            }

            if (textElements != null || showFilterInline)
            {
                if (textElements != null)
                {
                    // These flags make sure the query name and the query technical name are each
                    // written at most once, even when both the view and the report variant of the
                    // element are present.
                    bool showVariableText = false;
                    bool showVariableName = false;

                    foreach (BExTextElement aTextElement in textElements.Values)
                    {
                        if (aTextElement.SymbolType == BExSymbolType.Constant)
                        {
                            string infoField = null;
                            CreValueType conversionType = CreValueType.String;

                            switch (aTextElement.ID)
                            {
                                case EaBExConversionConstants.ItemProperties.TextElement.AUTHOR:
                                    infoField = CreInfoFieldType.CreatedBy.ToString();
                                    break;
                                case EaBExConversionConstants.ItemProperties.TextElement.MODUSER:
                                    infoField = CreInfoFieldType.LastChangedBy.ToString();
                                    break;
                                case EaBExConversionConstants.ItemProperties.TextElement.INFOCUBE:
                                    infoField = CreInfoFieldType.InfoProviderName.ToString();
                                    break;
                                case EaBExConversionConstants.ItemProperties.TextElement.VIEWNAME:
                                case EaBExConversionConstants.ItemProperties.TextElement.REPTNAME:

                                    // Here continue leaves the switch and moves on to the next
                                    // text element, so the duplicate uses no cell.
                                    if (showVariableName)
                                        continue;

                                    showVariableName = true;

                                    infoField = CreInfoFieldType.QueryTechName.ToString();
                                    break;
                                case EaBExConversionConstants.ItemProperties.TextElement.VIEWTXT:
                                case EaBExConversionConstants.ItemProperties.TextElement.REPTXTLG:

                                    if (showVariableText)
                                        continue;

                                    showVariableText = true;

                                    infoField = CreInfoFieldType.QueryName.ToString();
                                    break;
                                // Date and time elements set a value type that selects a number
                                // format below. The rollup variants all read LastDataUpdate,
                                // except ROLLUPTIME_TO, which reads LastDataUpdateMaximum.
                                case EaBExConversionConstants.ItemProperties.TextElement.SRDATE:
                                    infoField = CreInfoFieldType.KeyDate.ToString();
                                    conversionType = CreValueType.Date;
                                    break;
                                case EaBExConversionConstants.ItemProperties.TextElement.MODTIME:
                                    infoField = CreInfoFieldType.LastChangedAt.ToString();
                                    conversionType = CreValueType.DateTime;
                                    break;
                                case EaBExConversionConstants.ItemProperties.TextElement.SYUSER:
                                    infoField = CreInfoFieldType.LogonUser.ToString();
                                    break;
                                case EaBExConversionConstants.ItemProperties.TextElement.SYUZEIT:
                                    infoField = CreInfoFieldType.LastRefreshedAt.ToString();
                                    conversionType = CreValueType.DateTime;
                                    break;
                                case EaBExConversionConstants.ItemProperties.TextElement.ROLLUPTIME:
                                    infoField = CreInfoFieldType.LastDataUpdate.ToString();
                                    conversionType = CreValueType.DateTime;
                                    break;
                                // Rollup Date/Time texts with new text symbols
                                case EaBExConversionConstants.ItemProperties.TextElement.ROLLUP_TIME:
                                    infoField = CreInfoFieldType.LastDataUpdate.ToString();
                                    conversionType = CreValueType.Time;
                                    break;
                                case EaBExConversionConstants.ItemProperties.TextElement.ROLLUP_DATE:
                                    infoField = CreInfoFieldType.LastDataUpdate.ToString();
                                    conversionType = CreValueType.Date;
                                    break;
                                case EaBExConversionConstants.ItemProperties.TextElement.ROLLUPTIME_FROM:
                                    infoField = CreInfoFieldType.LastDataUpdate.ToString();
                                    conversionType = CreValueType.DateTime;
                                    break;
                                case EaBExConversionConstants.ItemProperties.TextElement.ROLLUPTIME_TO:
                                    infoField = CreInfoFieldType.LastDataUpdateMaximum.ToString();
                                    conversionType = CreValueType.DateTime;
                                    break;

                                default:
                                    infoField = null;
                                    break;
                            }

                            if (infoField != null)
                            {
                                // Date and time values get an Excel date or time pattern with the
                                // parts their type needs. It is applied only while the value cell
                                // still has the General format, so a format already in the sheet
                                // is kept. Example: SRDATE has type Date and gets a pattern with
                                // the date and no time.
                                string numberFormat = null;

                                if (conversionType != CreValueType.String)
                                {
                                    bool inlcudeDate = false;
                                    bool inlcudeTime = false;

                                    switch (conversionType)
                                    {
                                        case CreValueType.DateTime:
                                            inlcudeDate = true;
                                            inlcudeTime = true;
                                            break;
                                        case CreValueType.Time:
                                            inlcudeTime = true;
                                            break;
                                        case CreValueType.Date:
                                            inlcudeDate = true;
                                            break;
                                    }

                                    numberFormat = EaUtils.GetExcelDateTimePattern(true, inlcudeDate, inlcudeTime);
                                }

                                string formula = "=" + EaUdfBase.FormulaNames.SAPGetSourceInfo + "(\"" + iItem.DataProvider + "\", \"" + infoField + "\")";

                                // With captions, the cell gets the info label formula and the
                                // value goes one column to the right. Otherwise the value takes
                                // the cell. Either way the next element starts one row lower.
                                if (caption)
                                {
                                    string labelFormula = "=" + EaUdfBase.FormulaNames.SAPGetInfoLabel + "(\"" + infoField + "\")";
                                    workCell.Formula = labelFormula;
                                    IRange cell = workCell.GetCell(1, 0);
                                    cell.Formula = formula;

                                    if (numberFormat != null && cell.NumberFormat.ToString() == "General")
                                    {
                                        cell.SetNumberFormat(numberFormat, true);
                                    }
                                }
                                else
                                {
                                    workCell.Formula = formula;

                                    if (numberFormat != null && workCell.NumberFormat.ToString() == "General")
                                    {
                                        workCell.SetNumberFormat(numberFormat, true);
                                    }
                                }

                                workCell = workCell.GetCell(0, 1);
                            }
                            else
                            {
                                // An unknown constant does not advance the cell, and it adds the
                                // item to the not-converted map. A second unknown constant replaces
                                // the entry.
                                mNotConvertedItems[iItem] = CoLanguageOptions.GetLocalizedText(@"lbl.CvtWL.Er.TextError", @"Error while converting text element {0}", aTextElement.ID);
                                CoLogger.Write("BEx Workbook Conversion Error: Couldn't convert text element " + aTextElement.ID + " of item " + iItem.Name, CoLogger.Severity.Error);
                            }
                        }
                        else if (aTextElement.SymbolType == BExSymbolType.Filter)
                        {
                            string sDimension = null;

                            // The dimension is the text after FILTER_. An ID without that prefix
                            // leaves sDimension null, and concatenating null adds nothing, so the
                            // formula gets an empty dimension argument.
                            if (aTextElement.ID.StartsWith("FILTER_"))
                                sDimension = aTextElement.ID.Substring("FILTER_".Length);

                            // Example: =SAPGetDimensionStaticFilter ("1" : Data Provider, "1" : Dimension)
                            string formula = "=" + EaUdfBase.FormulaNames.SAPGetDimensionStaticFilter + "(\"" + iItem.DataProvider + "\", \"" + sDimension + "\")";

                            if (caption)
                            {
                                // Example: =SAPGetDimensionInfo ("2" : Dimension, "Name" : DPInfo Type)
                                string charNameFormula = "=" + EaUdfBase.FormulaNames.SAPGetDimensionInfo + "(\"" + iItem.DataProvider + "\", \"" + sDimension + "\", \"Name\")";

                                workCell.Formula = charNameFormula;
                                workCell.GetCell(1, 0).Formula = formula;
                            }
                            else
                            {
                                workCell.Formula = formula;
                            }

                            workCell = workCell.GetCell(0, 1);
                        }
                        else if (aTextElement.SymbolType == BExSymbolType.Variable)
                        {
                            string sVar = null;

                            // The variable name follows VARIABLE_ or VARVALUE_. Any other prefix
                            // gives an empty name argument, as with filters. Example:
                            // VARVALUE_PERIOD with a key value type gives name PERIOD read as
                            // ValueAsKey.
                            if (aTextElement.ID.StartsWith("VARIABLE_"))
                                sVar = aTextElement.ID.Substring("VARIABLE_".Length);
                            else if (aTextElement.ID.StartsWith("VARVALUE_"))
                                sVar = aTextElement.ID.Substring("VARVALUE_".Length);

                            string sConversionType = "Value";

                            // Key values are read as keys and text values as text; everything
                            // else stays "Value".
                            if (aTextElement.ValueType == BExValueType.Key)
                            {
                                sConversionType = "ValueAsKey";
                            }
                            else if (aTextElement.ValueType == BExValueType.Text)
                            {
                                sConversionType = "ValueAsText";
                            }

                            // Example: =SAPGetVariable("0PLANNINGPERIOD" : Variable Name, VariableInfoType.ValueAsText)
                            string fla = "=" + EaUdfBase.FormulaNames.SAPGetVariable + "(\"" + iItem.DataProvider + "\", \"" + sVar + "\", \"" + sConversionType + "\")";

                            if (caption)
                            {
                                // Example: =SAPGetVariable("0PLANNINGPERIOD" : Variable Name, VariableInfoType.Description)
                                string labelFormula = "=" + EaUdfBase.FormulaNames.SAPGetVariable + "(\"" + iItem.DataProvider + "\", \"" + sVar + "\", \"Description\")";
                                workCell.Formula = labelFormula;
                                workCell.GetCell(1, 0).Formula = fla;
                            }
                            else
                            {
                                workCell.Formula = fla;
                            }

                            workCell = workCell.GetCell(0, 1);
                        }
                    }
                }

                // The static filter list goes into the cell after the last written element, or
                // into the first cell when no element was written.
                if (showFilterInline)
                {
                    workCell.Formula = "=" + EaUdfBase.FormulaNames.SAPListOfStaticFilters + "(\"" + iItem.DataProvider + "\")";
                }
            }
        }


        /// <summary>
        /// Turns a dropdown, radio button group or checkbox group into one filter component formula
        /// for its dimension, with an optional dimension name label.
        /// </summary>
        private void CreateFilterComponentFormulas(EaBExItem iItem)
        {
            if (iItem.Type != EaBExItem.BExItemTypeEnum.CHECKBOX && iItem.Type != EaBExItem.BExItemTypeEnum.DROPDOWN && iItem.Type != EaBExItem.BExItemTypeEnum.RADIO)
                return;

            IRange destinationData = mPioneerWorkbook.GetRangeFromAddress(iItem.RangeAddress).P.GetCell();

            string targetAddresses = string.Empty;

            List<string> targetProviders = iItem.GetTargetDataProviders();

            //Convert target addresses to ALL if all registered Data Providers target the same value
            if (targetProviders != null)
            {
                // When the item targets as many providers as are registered, the text ALL is used.
                // Otherwise the targets other than the item's own provider are joined with
                // semicolons. Example: targets DP_1, DP_2 and DP_3 for an item on DP_1, with five
                // providers registered, give DP_2;DP_3. A null or empty list leaves the text
                // empty.
                if (targetProviders.Count == mPioneerWorkbook.DataProviderManager.Count)
                {
                    targetAddresses = "ALL";
                }
                else if (targetProviders.Count > 0)
                {
                    foreach (string providerName in targetProviders)
                    {
                        if (!providerName.Equals(iItem.DataProvider))
                        {
                            if (!string.IsNullOrEmpty(targetAddresses))
                                targetAddresses += ";";

                            targetAddresses += providerName;
                        }
                    }
                }
            }

            // Checkboxes allow multiple selection, while dropdowns and radio buttons allow a
            // single one.
            string selectionType = EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Single.ToString();

            if (iItem.Type == EaBExItem.BExItemTypeEnum.CHECKBOX)
            {
                selectionType = EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Multiple.ToString();
            }

            string dimension = iItem.GetProperty(EaBExConversionConstants.ItemProperties.FilterComponent.DIMENSION) as string;

            //=SAPSetFilterComponent("DataProvider" : DataProvider, char : dimension, "all data providers" : target addresses, selection_type : Single or Multiple)
            string formula = "=" + EaUdfBase.FormulaNames.SAPSetFilterComponent + "(\"" + iItem.DataProvider + "\", \"" + dimension + "\", \"" + targetAddresses + "\", \"" + selectionType + "\")";

            // With DISPLAY_LABEL, the dimension name formula goes in the first cell. The component
            // then goes one column to the right for dropdowns, and one row down for radio buttons
            // and checkboxes.
            if (IsBExTrue(iItem.GetProperty(EaBExConversionConstants.ItemProperties.FilterComponent.DISPLAY_LABEL) as string))
            {
                string labelFormula = "=" + EaUdfBase.FormulaNames.SAPGetDimensionInfo + "(\"" + iItem.DataProvider + "\", \"" + dimension + "\", \"Name\")";
                destinationData.Formula = labelFormula;

                if (iItem.Type == EaBExItem.BExItemTypeEnum.DROPDOWN)
                {
                    destinationData = destinationData.GetCell(1, 0);
                }
                else
                {
                    destinationData = destinationData.GetCell(0, 1);
                }
            }

            destinationData.Formula = formula;
        }


        /// <summary>
        /// Removes a sheet from both the add-in's model and Excel. The model worksheet is flagged
        /// and deleted before the Excel sheet is deleted. Alerts are off during the deletion so
        /// that no confirmation prompt appears, and the earlier setting is put back afterwards.
        /// </summary>
        private void DeleteWorksheet(IWorksheet iSheet)
        {
            bool oldDispAlerts = EaSession.Instance.XlApplication.DisplayAlerts;
            EaWorksheet aWsd = mPioneerWorkbook.ItemManager.GetEaWorksheetById(iSheet.PioneerSheetId);
            // if not visible, items on this worksheet will not be deleted.
            aWsd.Worksheet.Visible = true;

            EaSession.Instance.XlApplication.DisplayAlerts = false;

            aWsd.ToBeDeleted = true;
            aWsd.Delete();

            aWsd.Worksheet.Delete();
            EaSession.Instance.XlApplication.DisplayAlerts = oldDispAlerts;
        }

        /// <summary>
        /// One planning command parsed from a button. Name and Type come from CMD and the function
        /// or sequence name. AggregationLevel and DataProviderFilter are used for functions only.
        /// ProcessDelta mirrors PROCESS_CHANGED_DATA. Alias is filled only after creation, with the
        /// key of the usage.
        /// </summary>
        internal struct BExPlanningObjectConfig
        {
            public string Alias;
            public string Name;
            public CoePlanningObjectType Type;
            public bool ProcessDelta;
            public string AggregationLevel;
            public string DataProviderFilter;
            /// <summary>
            /// Keyed by the variable id taken from the command name. Each value pairs the variable
            /// name with its value, which for a range is "low - high". Null when the command had no
            /// variables.
            /// </summary>
            public Dictionary<string, KeyValuePair<string, string>> Variables;
        }

        /// <summary>
        /// Rebuilds planning commands from a button's three dictionaries, COMMAND_NAME,
        /// COMMAND_INDEX and COMMAND_VALUE, which share command ids as keys. Ids with the same
        /// index form one command. Returns an empty list when any of the three is missing or empty.
        /// </summary>
        protected List<BExPlanningObjectConfig> ParsePlanningObjectsFromButtonItem(EaBExItem iButtonItem)
        {
            List<BExPlanningObjectConfig> retVal = new List<BExPlanningObjectConfig>();

            Dictionary<string, string> cmdNames = iButtonItem.GetProperty(EaBExConversionConstants.ItemProperties.Button.COMMAND_NAME) as Dictionary<string, string>;
            Dictionary<string, string> cmdIndices = iButtonItem.GetProperty(EaBExConversionConstants.ItemProperties.Button.COMMAND_INDEX) as Dictionary<string, string>;
            Dictionary<string, string> cmdValues = iButtonItem.GetProperty(EaBExConversionConstants.ItemProperties.Button.COMMAND_VALUE) as Dictionary<string, string>;
            
            if (cmdNames != null && cmdNames.Count > 0 && cmdIndices != null && cmdIndices.Count > 0 && cmdValues != null && cmdValues.Count > 0)
            {
                //Create a mapping from cmdIndex to values in cmdNames
                Dictionary<string, List<string>> index_to_ids = new Dictionary<string, List<string>>();

                // Groups ids by index, keeping the order in which the index dictionary yields
                // them. Example: ids a, b and c with indices 1, 1 and 2 give {1: [a, b], 2: [c]}.
                foreach (string cmdID in cmdIndices.Keys)
                {
                    string cmdIndex = cmdIndices[cmdID];

                    if (!index_to_ids.ContainsKey(cmdIndex))
                    {
                        index_to_ids.Add(cmdIndex, new List<string>());
                    }

                    index_to_ids[cmdIndex].Add(cmdID);
                }

                foreach (string currentIndex in index_to_ids.Keys)
                {
                    List<string> cmdIds = index_to_ids[currentIndex];
                    Dictionary<string, string> commands = new Dictionary<string, string>();
                    Dictionary<string, KeyValuePair<string, string>> variables = new Dictionary<string, KeyValuePair<string, string>>();

                    foreach (string aCmdId in cmdIds)
                    {
                        string cmdName = cmdNames[aCmdId];
                        string cmdValue = cmdValues[aCmdId];

                        // VAR_NAME_x sets the name of variable x and VAR_VALUE_x sets its value,
                        // each keeping the half that came earlier, so the order of the two does
                        // not matter. The prefix test ignores case, but the id keeps its original
                        // case. All other names go into commands, where a name repeated within one
                        // group makes Add throw.
                        if (cmdName.ToUpper().StartsWith("VAR_NAME_"))
                        {
                            string sVarId = cmdName.Substring("VAR_NAME_".Length);
                            string posUpperBound = null;

                            if (variables.ContainsKey(sVarId))
                            {
                                posUpperBound = variables[sVarId].Value;
                            }

                            variables[sVarId] = new KeyValuePair<string, string>(cmdValue, posUpperBound);
                        }
                        else if (cmdName.ToUpper().StartsWith("VAR_VALUE_"))
                        {
                            string sVarId = cmdName.Substring("VAR_VALUE_".Length);
                            string posLowerBound = null;

                            if (variables.ContainsKey(sVarId))
                            {
                                posLowerBound = variables[sVarId].Key;
                            }

                            variables[sVarId] = new KeyValuePair<string, string>(posLowerBound, cmdValue);
                        }
                        else
                        {
                            // Store other properties.
                            commands.Add(cmdName, cmdValue);
                        }
                    }

                    BExPlanningObjectConfig planningObjectConfig = new BExPlanningObjectConfig();

                    // Only EXECUTE_PLANNING_FUNCTION and EXECUTE_PLANNING_SEQUENCE, in any case,
                    // produce a config. Any other or missing CMD drops the whole group. Name and
                    // Type are set only when the matching name command is present.
                    if (commands.ContainsKey("CMD") && !string.IsNullOrEmpty(commands["CMD"]) && commands["CMD"].ToUpperInvariant().Equals("EXECUTE_PLANNING_FUNCTION"))
                    {
                        if (commands.ContainsKey("PLANNING_FUNCTION_NAME"))
                        {
                            planningObjectConfig.Name = commands["PLANNING_FUNCTION_NAME"];
                            planningObjectConfig.Type = CoePlanningObjectType.Function;
                        }
                        if (commands.ContainsKey("AGGREGATION_LEVEL"))
                        {
                            planningObjectConfig.AggregationLevel = commands["AGGREGATION_LEVEL"];
                        }
                        if (commands.ContainsKey("DATA_PROVIDER_FILTER"))
                        {
                            planningObjectConfig.DataProviderFilter = commands["DATA_PROVIDER_FILTER"];
                        }
                    }
                    else if (commands.ContainsKey("CMD") && !string.IsNullOrEmpty(commands["CMD"]) && commands["CMD"].ToUpperInvariant().Equals("EXECUTE_PLANNING_SEQUENCE"))
                    {
                        if (commands.ContainsKey("PLANNING_SEQUENCE_NAME"))
                        {
                            planningObjectConfig.Name = commands["PLANNING_SEQUENCE_NAME"];
                            planningObjectConfig.Type = CoePlanningObjectType.Sequence;
                        }
                    }
                    else
                    {
                        continue;
                    }

                    if (commands.ContainsKey("PROCESS_CHANGED_DATA"))
                    {
                        planningObjectConfig.ProcessDelta = IsBExTrue(commands["PROCESS_CHANGED_DATA"]);
                    }

                    // Range bounds arrive as entries whose id starts with LOW_ or HIGH_ and that
                    // have a value but no name. They are collected under the part of the id after
                    // the last underscore. A named variable with that id then gets "low - high" as
                    // its value, and a missing bound shows as empty text.
                    if (variables.Count > 0)
                    {
                        Dictionary<string, KeyValuePair<string, string>> dLowerUpper = new Dictionary<string, KeyValuePair<string, string>>();
                        List<string> pos2Delete = new List<string>();

                        foreach(string varInitId in variables.Keys)
                        {
                            KeyValuePair<string, string> varInit = variables[varInitId];

                            if (varInit.Key == null)
                            {
                                if (varInitId.StartsWith("LOW_"))
                                {
                                    // Example: VAR_NAME_1 = V1, VAR_VALUE_LOW_1 = 5 and
                                    // VAR_VALUE_HIGH_1 = 9 give the entries 1 (V1, null), LOW_1
                                    // (null, 5) and HIGH_1 (null, 9). After this loop dLowerUpper
                                    // holds 1 (5, 9), LOW_1 and HIGH_1 are removed, and variable 1
                                    // becomes (V1, "5 - 9").
                                    string varName = varInitId.Substring(varInitId.LastIndexOf("_") + 1);
                                    string varLow = varInit.Value;

                                    string varHigh = null;
                                    if (dLowerUpper.ContainsKey(varName))
                                    {
                                        varHigh = dLowerUpper[varName].Value;
                                    }

                                    dLowerUpper[varName] = new KeyValuePair<string, string>(varLow, varHigh);
                                }
                                else if (varInitId.StartsWith("HIGH_"))
                                {
                                    string varName = varInitId.Substring(varInitId.LastIndexOf("_") + 1);
                                    string varLow = null;
                                    string varHigh = varInit.Value;

                                    if (dLowerUpper.ContainsKey(varName))
                                    {
                                        varLow = dLowerUpper[varName].Key;
                                    }

                                    dLowerUpper[varName] = new KeyValuePair<string, string>(varLow, varHigh);
                                }

                                // Every entry without a name is removed, including one whose id
                                // starts with neither LOW_ nor HIGH_.
                                pos2Delete.Add(varInitId);
                            }
                        }

                        foreach (string varInitId in pos2Delete)
                        {
                            variables.Remove(varInitId);
                        }

                        foreach (string varName in dLowerUpper.Keys)
                        {
                            if (variables.ContainsKey(varName))
                            {
                                string key = variables[varName].Key;
                                variables[varName] = new KeyValuePair<string, string>(key, dLowerUpper[varName].Key + " - " + dLowerUpper[varName].Value);
                            }
                        }

                        planningObjectConfig.Variables = variables;
                    }

                    retVal.Add(planningObjectConfig);
                }
            }

            return retVal;
        }

        #endregion


        /// <summary>
        /// Resolves a GENUNIID to the data provider's technical name on the system in mSystemInfo.
        /// A BW RFC connection that supports conversion at version 2 or higher uses the COMPID
        /// lookup. Any other connection, and a missing one, uses the component lookup.
        /// </summary>
        private string GetTechnicalNameFromGenuniid(string iGenuniid)
        {
            CrConnection conn = EaSession.Instance.ConnectionManager.GetConnection(mSystemInfo.Alias);
            CrBwRfcConnection bwConn = conn as CrBwRfcConnection;

            if (bwConn != null && bwConn.SupportsConversion && bwConn.ConversionVersion >= 2)
            {
                return CrWorkbookConversionRfcProxy.call_RSZ_X_COMPID_FROM_GENUNIID_GET(mSystemInfo.RuntimeId, mSystemInfo.Alias, iGenuniid);
            }
            else
            {
                return CrWorkbookConversionRfcProxy.call_RSZ_X_COMPONENT_GET(mSystemInfo.RuntimeId, mSystemInfo.Alias, iGenuniid);
            }
        }
    }
}
