using DrameVel.Cof.Core.CustomUI;
using DrameVel.Cof.Core.Excel.Protection;
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.Office;
using DrameVel.Cof.Core.Serializing;
using DrameVel.Cof.Framework.Excel;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using ExcelInterop = Microsoft.Office.Interop.Excel;
using FwkFrameworkLogCategory = DrameVel.Cof.Framework.Logging.FrameworkLogCategory;

namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// This class represents a wrapper around the native Excel workbook object.
    /// </summary>
    public class CofWorkbook : CofDocument, IInternalCofWorkbook
    {
        #region class members

        /// <summary>
        /// Holds the native Excel workbook reference.
        /// </summary>
        private ExcelInterop.Workbook _workbook;

        /// <summary>
        /// Holds the reference to the configuration object associated with the current instance
        /// </summary>
        private ICofWorkbookConfiguration _configuration = null;

        /// <summary>
        /// Holds the reference to the configuration persistence object
        /// </summary>
        private ExcelCustomXmlPersistence _bookConfigurationPersistence = null;

        #endregion class members

        #region IInternalCofWorkbook impementations

        /// <summary>
        /// Gets or sets the native Excel workbook.
        /// </summary>
        public ExcelInterop.Workbook Workbook
        {
            get
            {
                //
                // reason for asking this kind of questions for every property is because _workbook could be null
                //
                // 1) when COF_WB instance was created by framework and native excel workbook exists
                // therefore _workbook is null and this instance can be fetched by going to cache
                //
                // 2) COF_WB instance was created in user land and does not exist in cache
                // therefore an excel workbook with given name can be fetched
                //
                // 3) COF_WB instance's name was passed from user land and during instance contruction COF_WB object
                // being just an empty shell due to fact that excel workbook is not existing field of COF_WB instance is populated with null value
                // therefore new excel workbook could be created and opened
                // for example ICofExcelFacade.NewWorkbook("new_fancy_worksheet.xlsx");
                if (_workbook != null)
                {
                    return _workbook;
                }
                else
                {
                    // No field is held, so the workbook is looked up in the cache on every read
                    // until the setter assigns one.
                    return WorkbookCache.GetXlWorkbookByCofWorkbook(this);
                }
            }
            set
            {
                // Assigning null makes the getter fall back to the cache lookup again.
                _workbook = value;
            }
        }

        /// <summary>
        /// Gets the underlying Excel document object.
        /// </summary>
        public override object Document
        {
            get { return Workbook; }
        }

        /// <summary>
        /// Holds a unique id of the current document
        /// </summary>
        public string Id { get; }

        #endregion IInternalCofWorkbook impementations

        #region constructor

        /// <summary>
        /// The native workbook is not passed in, so Workbook resolves through the cache until it is
        /// set.
        /// </summary>
        internal CofWorkbook(string id, ICofWorksheetFactory worksheetFactory, IPluginsTaskFactory pluginsTaskFactory) : base(pluginsTaskFactory)
        {
            Id = id;
            WorksheetFactory = worksheetFactory;
        }

        private ICofWorksheetFactory WorksheetFactory { get; set; }

        #endregion constructor

        #region ICofWorkbook implementation

        public System.IntPtr Excel7Hwnd { get; set; } = IntPtr.Zero;

        /// <summary>
        /// A dictionary to hold sheets
        /// </summary>
        private Dictionary<ExcelInterop.Worksheet, ICofWorksheet> _sheetDictionary = new Dictionary<ExcelInterop.Worksheet, ICofWorksheet>();

        /// <summary>
        /// Returns a sheet object by sheet name.
        /// </summary>
        /// <param name="worksheetName"> The worksheet name</param>
        /// <returns>The sheet object</returns>
        public ICofWorksheet GetSheetByName(string worksheetName, bool releaseComObjects)
        {
            // Stays null when no sheet matches, so a missing name returns null rather than
            // throwing.
            ICofWorksheet rCofWs = null;
            ExcelInterop.Sheets sheets = Workbook.Worksheets;

            // The first sheet whose name matches wins; the comparison is ordinal and
            // case-sensitive.
            foreach (ExcelInterop.Worksheet worksheet in sheets)
            {
                // The match goes through GetSheet, so a sheet found by name is the same cached
                // wrapper as one found by object.
                if (worksheet.Name.Equals(worksheetName)) { rCofWs = this.GetSheet(worksheet); break; }
            }
            // Only the Sheets collection is released here, not the worksheet objects enumerated
            // from it.
            if (releaseComObjects)
            {
                Marshal.ReleaseComObject(sheets);
            }
            return rCofWs;
        }

        /// <summary>
        /// Returns a sheet object by sheet name.
        /// </summary>
        /// <param name="iWorksheetName"> The worksheet name</param>
        /// <returns>The sheet object</returns>
        public ICofWorksheet GetSheetByName(string iWorksheetName)
        {
            return GetSheetByName(iWorksheetName, false);
        }

        /// <summary>
        /// Returns one wrapper per native worksheet, created on first request and reused
        /// afterwards.
        /// </summary>
        public ICofWorksheet GetSheet(object iWorksheet)
        {
            ExcelInterop.Worksheet worksheet = iWorksheet as ExcelInterop.Worksheet;
            // A non-worksheet object, such as a chart sheet, is rejected with the same exception
            // as null.
            if (worksheet == null)
            {
                throw new ArgumentNullException("iWorksheet");
            }
            ICofWorksheet sheet = null;
            // The cache is keyed on the interop object, so a second RCW for the same sheet would
            // not find the earlier wrapper.
            if (!_sheetDictionary.TryGetValue(worksheet, out sheet))
            {
                sheet = WorksheetFactory.CreateCofWorksheet(worksheet, this);
                _sheetDictionary.Add(worksheet, sheet);
            }

            return sheet;
        }



        /// <summary>
        /// Serializes the Cof Workbook to XML
        /// <para>Creates a new namespace node and sets the document and revision version attributes to workbook level custom xml persistence storage layer</para>
        /// </summary>
        public void SerializeCofWorkbookAndWriteItToWorkbook()
        {
            XmlWriter xmlWriter = null;
            StringWriter strWriter = new StringWriter();
            string docPropXmlString = null;
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.OmitXmlDeclaration = true;

                // A failure while writing is logged, and whatever text was already written is
                // still persisted below.
                xmlWriter = XmlWriter.Create(strWriter, settings);

                // Write root element
                xmlWriter.WriteStartElement("Application", "http://www.sap.com/cof/excel/application");
                // Computing the version may enumerate every sheet and create wrappers for them.
                xmlWriter.WriteElementString("Version", CalculateDocumentVersion().ToString());
                xmlWriter.WriteElementString("Revision", CustomUiHelper.CurrentIteration);
                xmlWriter.WriteEndElement();
            }
            catch (Exception ex)
            {
                DrameVel.Cof.Interfaces.Logging.TraceLog.Error(FwkFrameworkLogCategory.Default, ex);
            }
            finally
            {
                // Closing the writer flushes the pending end tags into strWriter before it is
                // read.
                if (xmlWriter != null)
                    xmlWriter.Close();
            }

            // Retrieve XmlText
            docPropXmlString = strWriter.ToString();

            // This uses a fresh persistence object built with the default constructor, not
            // BookConfigurationPersistence, so it writes to a different custom XML part than the
            // configuration.
            ExcelCustomXmlPersistence customXmlPersistence = new ExcelCustomXmlPersistence() { Workbook = this as CofWorkbook };
            customXmlPersistence.Write(docPropXmlString);
        }


        /// <summary>
        /// Not implemented yet!
        /// </summary>
        public void Deserialize()
        {
        }

        #endregion ICofWorkbook implementation

        #region additions

        public ICofWorksheet CreateHiddenSheet(string iName)
        {
            // Worksheets.Add inserts the sheet before the active sheet, and Excel raises an error
            // if the name is already taken or invalid.
            ExcelInterop.Worksheet worksheet = (ExcelInterop.Worksheet)this.Workbook.Worksheets.Add();
            worksheet.Name = iName;
            worksheet.Visible = ExcelInterop.XlSheetVisibility.xlSheetHidden;

            return GetSheet(worksheet);
        }

        /// <summary>
        /// Returns true if the Excel Workbook was closed via API
        /// Needed by OE to avoid errors log the event "API.Workbook.OnClosed".
        /// </summary>
        public bool IsClosed { get; set; }
        #endregion additions

        #region 
        public ICofWorksheet ActiveSheet
        {
            get
            {
                // Once closed through the API, the native workbook is not touched at all.
                if (IsClosed)
                {
                    // if Excel Workbook was closed via API
                    return null;
                }

                // COM failures from a workbook that is closing or busy are logged and yield null
                // rather than propagating.
                try
                {
                    // A chart sheet or other non-worksheet active sheet gives null.
                    if (Workbook?.ActiveSheet is ExcelInterop.Worksheet worksheet)
                        return GetSheet(worksheet);
                }
                catch (Exception e)
                {
                    TraceLog.Warn(FwkFrameworkLogCategory.Default, $"Exception while getting the active sheet: {e}");
                }

                return null;
            }
        }
        #endregion


        /// <summary>
        /// Returns 3 as soon as any protection is set at workbook or sheet level, and 2 otherwise.
        /// </summary>
        public override int CalculateDocumentVersion()
        {
            // if configuration at workbook level exists && it has protection mode != protection mode none

            if(Configuration != null && Configuration.ProtectionConfiguration != null && Configuration.ProtectionConfiguration.ProtectionType != ProtectionTypeEnum.NoProtection)
            {
                return 3;
            }

            // or

            // find at least one sheet with protection at sheet level
            foreach (ExcelInterop.Worksheet xlSheet in this.Workbook.Worksheets)
            {
                // Reading each sheet's Configuration loads it from the document and caches a
                // wrapper for every sheet.
                var worksheet = this.GetSheet(xlSheet);
                if(worksheet.Configuration != null && worksheet.Configuration.ProtectionConfiguration != null && worksheet.Configuration.ProtectionConfiguration.ProtectionType != ProtectionTypeEnum.NoProtection)
                {
                    return 3;
                }
            }

            return 2;
        }

        public ICofDocumentProperties DocumentProperties
        {
            // A new wrapper is built on every read.
            get { return new CofDocumentProperties(this.Workbook.CustomDocumentProperties); }
        }

        /*
         * 
         * Work with serialized representation of current CofWorkbook instance
         * 
         */
        #region

        /// <summary>
        /// Gets the configuration of the CofWorkbook
        /// </summary>
        public ICofWorkbookConfiguration Configuration
        {
            get
            {
                //
                // first time setting
                //
                if (_configuration == null)
                {
                    try
                    {
                        // The result is cached after the first read, so later changes in the
                        // document are not picked up.
                        string serializedConfig = this.BookConfigurationPersistence.Read();
                        if (!string.IsNullOrEmpty(serializedConfig))
                        {
                            // Deserialize returns null when no protection is stored, which falls
                            // through to an empty configuration below.
                            _configuration = CofWorkbookConfiguration.Deserialize(serializedConfig);
                        }
                    }
                    catch (Exception e)
                    {
                        TraceLog.Error(FwkFrameworkLogCategory.Default, e, "An error occurred while trying to read the Workbook Configuration from the Custom XML Parts");
                    }

                    // A configuration always exists after the first read, even when reading
                    // failed, so callers never get null.
                    if (_configuration == null)
                    {
                        _configuration = new CofWorkbookConfiguration();
                    }
                }

                return _configuration;
            }
        }

        /// <summary>
        /// Serializes the CofWorkbook Configuration and saves it in the workbook's custom xml part storage layer
        /// </summary>
        public void SaveConfiguration()
        {
            try 
            {
                // Reading Configuration loads the stored part when it has not been read yet; it
                // never returns null.
                if (Configuration == null)
                {
                    this.BookConfigurationPersistence.Delete();
                }
                else
                {
                    string serializedConfigStr = CofWorkbookConfiguration.Serialize(_configuration);
                    this.BookConfigurationPersistence.Write(serializedConfigStr);
                }
            }
            catch (Exception e)
            {
                TraceLog.Error(FwkFrameworkLogCategory.Default, e, "An error occurred while trying to save the Workbook Configuration in the Custom XML Parts");
            }
        }

        /// <summary>
        /// Holds the configuration custom xml part object of the current CofWorkbook object
        /// </summary>
        ExcelCustomXmlPersistence BookConfigurationPersistence
        {
            get
            {
                // Created lazily and reused, so every read and write targets the same
                // configuration namespace.
                if (_bookConfigurationPersistence == null) _bookConfigurationPersistence = new ExcelCustomXmlPersistence("http://www.sap.com/cof/excel/workbook/configuration") { Workbook = this };
                return _bookConfigurationPersistence;
            }
        }
        #endregion

        public CustomUiStatusEnum CustomUiStatus
        {
            get
            {
                return CustomUiHelper.CurrentCustomUiStatus;
            }
        }

        public void ClearCustomUiStatus()
        {
            // Resets the shared status in CustomUiHelper, so it affects all workbooks and not just
            // this one.
            CustomUiHelper.SetCustomUiStatus(CustomUiStatusEnum.UnknownStatus, true);
        }
    }
}
