/*
 * Builds an application document from the active workbook's grids, charts and filter items, writes
 * it to a new file in the temp directory and starts the installed Zen executable on it. The first
 * read of ZenInstallPath probes the registry and fills three static fields: the install path, the
 * executable name and a flag that says whether a startup-mode argument is passed.
 * UpdateVisibleState uses that path to show and enable the command, and ExecuteCommand uses it to
 * locate the executable. The XML is assembled by string concatenation in a fixed order. A header
 * opens the root element, then one alias per distinct data provider follows, then the ROOT layout
 * holding the sheet components, a context menu, the closing tags and the footer. Components refer
 * to their data source by the provider key, which is also the alias name, so both must come from
 * the same key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using DrameVel.Cof.Framework.Utilities;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.core.chart;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.excel.utils.lowlevel;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.main;
using System.Drawing;
using Microsoft.Win32;
using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Command transferring a given workbook to a Zen template
    /// </summary>
    [Serializable]
    public class EaCommandExportToZen : CoCommandBase
    {
        /// <summary>
        /// Zen installation path
        /// </summary>
        private static string mZenInstallPath;
        /// <summary>
        /// Lazily probes the registry on first read and caches the result; afterwards it returns
        /// the cached value, which is an empty string when no product was found, so the probe runs
        /// at most once per process unless the field is reset to null.
        /// </summary>
        public static string ZenInstallPath
        {
            get
            {
                // Only null triggers a probe, so the empty string stored after a failed probe or
                // after ExecuteCommand finds the executable missing keeps the command disabled
                // without probing again.
                if (mZenInstallPath == null)
                {
                    ReadZenInstallPath();
                }
                return mZenInstallPath;
            }
        }

        /// <summary>
        /// The Zen version targeted by this command
        /// </summary>
        private const string mZenVersion = "\"1100\"";

        /// <summary>
        /// The Zen executable name
        /// </summary>
        private static string mZenExe;

        /// <summary>
        /// True if -aadStartupMode shall be added as parameter
        /// </summary>
        private static bool mAddZenStartupMode;

        //maximum size of zen items
        private const int mcMaxGridItemSize = 1000;

        #region Construction/destruction section

        /// <summary>
        /// Initialization method to be called within the constructor
        /// </summary>
        protected override void Init()
        {
            // Registers the command under this name with icon id 300; the localized lookup falls
            // back to the given English text when no translation exists.
            String name = "dramevel.ip.bi.pioneer.excel.command.exportToZen";
            Init(
                name,
                300,
                CoLanguageOptions.GetLocalizedText("cmd.ExportToZen", "Create Web App")
                );
        }

        /// <summary>
        /// Initializes the command with its name, icon and text.
        /// </summary>
        /// <param name="iName">The command name.</param>
        /// <param name="iIconId">The icon id.</param>
        /// <param name="iText">The command text.</param>
        protected override void Init(String iName, int iIconId, String iText)
        {
            // The command is marked context dependent and not undoable, because starting an
            // external program and writing a temp file cannot be reverted.
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            Visible = true;
            IsUndoable = false;
        }

        /// <summary>
        /// Constructor passing the command processor object, this
        /// command is associated to.
        /// </summary>
        /// <param name="iCommandProcessor">The corresponding command processor object.</param>
        public EaCommandExportToZen(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Returns a new command, using the same command processor object
        /// as the passed command. So the new command is associated to the same command procesor,
        /// but is not part of the command queue (at least not yet).
        /// </summary>
        /// <param name="iCommand">A reference to a command to be used as source to create a new command.</param>
        /// <returns>The new command object.</returns>
        public EaCommandExportToZen(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Executes this command: writes the workbook as Zen application file and starts Zen with it.
        /// </summary>
        /// <returns>If command was executed successfully, return <c>true</c>.</returns>
        protected override bool ExecuteCommand()
        {
            // Stays false unless the file exists after the write step and the process start has
            // been issued.
            bool success = false;
            // Reads the backing field rather than the property, so nothing happens until
            // ZenInstallPath has already been probed, for example through UpdateVisibleState; a
            // null or empty path returns false.
            if (!string.IsNullOrEmpty(mZenInstallPath))
            {
                string zenExe_location = Path.Combine(mZenInstallPath, mZenExe);
                // When the executable has vanished since the probe, the path is cleared to empty
                // so that the property no longer reports an installation, and UpdateVisibleState
                // then disables the command.
                if (File.Exists(zenExe_location) == false)
                {
                    mZenInstallPath = string.Empty;
                    return success;
                }
                
                //get the bi-app xml
                string appXml = GetZenXml();

                //determine path, file name
                string path = GetPath();
                // The name carries the current file time in 100-nanosecond ticks, so successive
                // runs produce distinct files in the temp folder.
                string fileName = GetFileName();

                //combine path and file name
                string fullFileName = string.Format(@"{0}\{1}", path, fileName);

                //build the xml
                StringBuilder xml = new StringBuilder();
                xml.Append(appXml);

                //save it
                if (!File.Exists(fullFileName))
                {
                    //write the file
                    using (StreamWriter writer = new StreamWriter(fullFileName))
                    {
                        // An existing file with the same name is left untouched, and the existence
                        // check below still starts Zen on it.
                        writer.Write(xml.ToString());
                        writer.Flush();
                        writer.Close();
                    }
                }

                //if file saved, start Zen
                if (File.Exists(fullFileName))
                {
                    // The executable path is quoted so that spaces in the install location survive
                    // argument parsing.
                    string zenExe = "\"" + zenExe_location + "\"";
                    string args = string.Empty;
                    // Only the probe branches that set this flag add the startup mode; for the
                    // first product name the argument is never passed.
                    if (mAddZenStartupMode)
                    {
                        // A null mode, which occurs when there is no active workbook or it has no
                        // data providers, omits the startup-mode argument entirely.
                        string zenMode = GetZenStartupMode(EaSession.Instance.ActiveWbApplication);
                        if(!string.IsNullOrEmpty(zenMode))
                        {
                            args += @"-aadStartupMode " + zenMode + " ";
                        }
                    }
                    // For example, with all providers local the arguments become -aadStartupMode
                    // local -aadApplication followed by the quoted file path; the trailing space
                    // added above separates the two options.
                    args += @"-aadApplication """ + fullFileName + @"""";

                    // The process is started without waiting, so success means only that the start
                    // was issued and not that Zen loaded the file.
                    Process.Start(zenExe, args);

                    success = true;
                }
            }

            return success;
        }

        /// <summary>
        /// Updates the logical state (enabled) according to the given context.
        /// </summary>
        /// <param name="iCommandContext">The context the command will be applied on.</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Both flags start false, so any early exit below leaves the command hidden and
            // disabled.
            bool enabled = false;
            bool isVisible = false;

            //check for Zen installation
            UtilitiesConfiguration utilConfig = new UtilitiesConfiguration();
            // Visibility follows the ribbon control registered under this id, independent of
            // whether Zen is installed.
            isVisible = CrCofGlobals.CofExcelApplication.ApplicationBuilderService.IsRibbonControlVisible(@".Tools.ExportToDesignstudio");

            // Reading the property here is what first triggers the registry probe in a session.
            if (isVisible && !string.IsNullOrEmpty(ZenInstallPath))
            {
                EaModelWbApplication wbApplication = EaSession.Instance.ActiveWbApplication;
                if (wbApplication != null)
                {
                    //get the current sheet
                    EaWorksheet sheet = wbApplication.GetActiveSheet();
                    if (sheet != null)
                    {
                        // Only the active sheet is inspected, although the export itself covers
                        // every sheet of the workbook.
                        List<CrModelItem> items = sheet.ItemList;
                        if (items != null && items.Count > 0)
                        {
                            foreach (CrModelItem item in items)
                            {
                                // A sheet holding only filter items does not enable the command,
                                // even though such items are exported.
                                if (item is EaItemGrid || item is EaItemChart)
                                {
                                    enabled = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Enabled can only be true when isVisible is true, because the item check sits inside
            // the visibility condition.
            Enabled = enabled;
            Visible = isVisible;
        }

        #endregion

        #region Zen installation

        /// <summary>
        /// Reads the ZEN InstallationPath  out of the registry
        /// </summary>
        private static void ReadZenInstallPath()
        {
            // Assigning the empty string before probing marks the probe as done, so a failure is
            // not retried on the next property read.
            if (mZenInstallPath == null)
            {
                mZenInstallPath = "";

                //probe Zen installation path
                string zenInstallPath = ReadZenInstallPathFromRegistry("SAP BusinessObjects Design Studio");
                // Product names are tried in a fixed order and the first one with a non-empty
                // install location wins, together with the executable name and startup flag that
                // belong to it.
                if (!string.IsNullOrEmpty(zenInstallPath))
                {
                    mZenInstallPath = zenInstallPath;
                    mZenExe = "SapDesignStudio.exe";
                    mAddZenStartupMode = false;
                    return;
                }

                //try Lumira designer with new product name
                zenInstallPath = ReadZenInstallPathFromRegistry("SAP BusinessObjects Lumira Designer");
                // This entry and the next one use the same executable and both require the
                // startup-mode argument.
                if (!string.IsNullOrEmpty(zenInstallPath))
                {
                    mZenInstallPath = zenInstallPath;
                    mZenExe = "SapLumiraDesigner.exe";
                    mAddZenStartupMode = true;
                    return;
                }

                //try lumira designer with old product name
                zenInstallPath = ReadZenInstallPathFromRegistry("SAP Lumira Designer");
                // No return follows here; if this last probe fails, the path stays empty and
                // mZenExe stays unset.
                if (!string.IsNullOrEmpty(zenInstallPath))
                {
                    mZenInstallPath = zenInstallPath;
                    mZenExe = "SapLumiraDesigner.exe";
                    mAddZenStartupMode = true;
                }
            }
        }

        /// <summary>
        /// Reads the ZEN InstallationPath  out of the registry
        /// </summary>
        private static string ReadZenInstallPathFromRegistry(string iProductName)
        {
            string installPath = null;
            // The product name is appended to the standard Windows uninstall key under
            // HKEY_LOCAL_MACHINE, whose InstallLocation value gives the folder.
            string registryUninstallTag = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + iProductName;
            CoLogger.Write("Searching ZEN in Registry Key " + registryUninstallTag);

            // The 32-bit registry view is opened first; the 64-bit view is consulted only when the
            // key is absent there.
            RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(registryUninstallTag, false);
            if (key == null)
            {
                // try on 64bit OS
                CoLogger.Write("ZEN wasn't found in Registry32 hive; trying Registry64.");
                key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(registryUninstallTag, false);
            }
            if (key != null)
            {
                // Passing an empty string as the default makes a missing value produce an empty
                // string rather than null, so ToString cannot fail on it.
                installPath = key.GetValue("InstallLocation", "").ToString();
                if (String.IsNullOrEmpty(installPath))
                {
                    CoLogger.Write("RegValue InstallLocation is empty or does not exist");
                }
                else
                {
                    CoLogger.Write("ZEN is installed: " + installPath);
                    return installPath;
                }
            }
            else
            {
                CoLogger.Write("Registry Key " + registryUninstallTag + " does not exist");
            }
            // Returns null both for a missing key and for an empty InstallLocation, so callers
            // treat these cases alike.
            return null;
        }

        #endregion

        #region XML generation

        /// <summary>
        /// Returns bip as soon as any data provider uses a non-local system, local when every
        /// provider is local, and null when there is no application or no provider.
        /// </summary>
        private string GetZenStartupMode(CrModelApplication iModelApplication)
        {
            if (iModelApplication == null || iModelApplication.DataProviderManager == null || iModelApplication.DataProviderManager.Count == 0)
            {
                return null;
            }

            // The first remote provider decides the result; for example, a local provider followed
            // by a remote one yields bip.
            foreach (ICrDataProvider dp in iModelApplication.DataProviderManager)
            {
                if (!dp.DataSourceInfo.SystemInfo.IsLocal)
                {
                    return "bip";
                }
            }
            //all data providers are local
            return "local";
        }

        /// <summary>
        /// Produces the whole application document, or an empty string when no workbook is active.
        /// </summary>
        private string GetZenXml()
        {
            // get active workbook
            EaModelWbApplication wbApplication = EaSession.Instance.ActiveWbApplication;
            // cDps is shared across all sheets so that each data provider appears only once, in
            // the order it is first met.
            if (wbApplication != null)
            {
                //cache the data sources
                List<ICrDataProvider> cDps = new List<ICrDataProvider>();
                //cache sheet info
                List<string[]> sheets = new List<string[]>();

                //go over our sheets
                foreach (EaWorksheet sheet in wbApplication.Worksheets)
                {
                    // The internal hidden sheet is skipped by its exact name, and sheets without
                    // an underlying worksheet are skipped as well.
                    if (sheet.Worksheet != null && !sheet.Worksheet.Name.Equals("_dramevel.ip.bi.xl.hiddensheet"))
                    {
                        //determine the sheet xml
                        string sheetXml = GetZenXmlForSheet(sheet, ref cDps);

                        // Sheets with no grid, chart or filter item return null and get no tab, so
                        // tab numbers count only exported sheets.
                        if (!string.IsNullOrEmpty(sheetXml))
                        {
                            string[] sheetData = new string[]
                            {
                                    sheet.Worksheet.Name,
                                    sheetXml,
                            };

                            sheets.Add(sheetData);
                        }
                    }
                }

                //got it
                string xml = GetZenXmlHeader();

                //add DSs
                foreach (ICrDataProvider cDp in cDps)
                {
                    // Aliases must be emitted before the layout, because components in the layout
                    // reference them by key.
                    xml += GetZenDataSourceXml(cDp);
                }

                //layout
                xml += GetZenLayoutXmlStart();
                // With no exportable sheets, ROOT holds only the context menu; with one sheet, its
                // components sit directly in ROOT without a tabstrip.
                if (sheets.Count == 1)
                {
                    //only one tab
                    string[] sheetData = sheets[0];
                    xml += sheetData[1];
                }
                else if (sheets.Count > 1)
                {
                    //include a tabstrip
                    xml += GetZenTabstripXmlStart();
                    // Tabs are numbered from 1 in sheet order; for example, three sheets of which
                    // the second is empty yield TAB_1 for the first and TAB_2 for the third.
                    for (int i = 0; i < sheets.Count; i++)
                    {
                        //get data
                        string[] sheetData = sheets[i];

                        //add tab
                        string tabComponent = GetZenTabComponentXmlStart(sheetData[0], i + 1);

                        // Each tab opened by GetZenTabComponentXmlStart must be closed by the
                        // component end added next, or the nesting breaks.
                        tabComponent += sheetData[1];

                        tabComponent += GetZenComponentEndXml();

                        xml += tabComponent;
                    }

                    //close tabstrip
                    xml += GetZenComponentEndXml();
                }

                //add context menu component
                xml += GetZenContextMenuComponent();

                //close layout, application
                xml += GetZenComponentEndXml();
                // This closing tag pairs with the root element opened in GetZenXmlHeader.
                xml += GetZenXmlFooter();

                return xml;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns null when the sheet has no exportable items, otherwise the concatenated
        /// component XML; concatenating onto null in C# treats it as empty.
        /// </summary>
        private string GetZenXmlForSheet(EaWorksheet iSheet, ref List<ICrDataProvider> cDps)
        {
            string sheetXml = null;

            List<EaItemGrid> grids;
            List<EaItemChart> charts;
            List<EaFddItem> fddItems;
            // Collects the sheet's items and also adds their data providers to the shared cDps
            // list.
            GetItemsInSheet(iSheet, out grids, out charts, out fddItems, ref cDps);

            if (grids.Count > 0 || charts.Count > 0 || fddItems.Count > 0)
            {
                // Only a sheet holding exactly one grid and nothing else gets an auto-sized
                // crosstab; one grid plus one filter item is laid out with fixed geometry instead.
                if (grids.Count == 1 && charts.Count == 0 && fddItems.Count == 0)
                {
                    sheetXml += GetZenCrosstabXml(grids[0], true);
                }
                else
                {
                    // Components are emitted grouped by kind, grids first, then charts, then
                    // filter items, regardless of their order on the sheet.
                    foreach (EaItemGrid grid in grids)
                    {
                        sheetXml += GetZenCrosstabXml(grid);
                    }
                    foreach (EaItemChart chart in charts)
                    {
                        sheetXml += GetZenChartXml(chart);
                    }
                    foreach (EaFddItem fdd in fddItems)
                    {
                        sheetXml += GetZenFddXml(fdd);

                    }
                }
            }

            return sheetXml;
        }

        /// <summary>
        /// Gets all items in Worksheet, as well all Data Providers used.
        /// </summary>
        private void GetItemsInSheet(
            EaWorksheet iSheet, 
            out List<EaItemGrid> oGrids,
            out List<EaItemChart> oCharts,
            out List<EaFddItem> oFdds,
            ref List<ICrDataProvider> cDps)
        {
            //initialize
            List<EaItemGrid> grids = new List<EaItemGrid>();
            List<EaItemChart> charts = new List<EaItemChart>();
            List<EaFddItem> fdds = new List<EaFddItem>();

            //iterate over items
            foreach (CrModelItem item in iSheet.ItemList)
            {
                // Null entries in the item list are skipped, and items of other types are ignored.
                if (item != null)
                {
                    ICrDataProvider dp = null;
                    // Type tests run in this order, so an item matching several types is treated
                    // as a grid before a chart.
                    if (item is EaItemGrid)
                    {
                        EaItemGrid grid = (EaItemGrid)item;
                        grids.Add(grid);
                        dp = grid.DataProvider;
                    }
                    else if (item is EaItemChart)
                    {
                        EaItemChart chart = (EaItemChart)item;
                        charts.Add(chart);
                        // A chart has no provider of its own and takes the one of its underlying
                        // grid.
                        dp = chart.Grid.DataProvider;
                    }
                    else if (item is EaFddItem)
                    {
                        EaFddItem fdd = (EaFddItem)item;
                        // Filter items add no data provider here; their alias is read from their
                        // formula string instead.
                        fdds.Add(fdd);
                    }

                    //add the DP
                    if (dp != null && cDps != null && !cDps.Contains(dp))
                    {
                        // Contains uses the provider's equality, so a provider shared by two grids
                        // is listed once.
                        cDps.Add(dp);
                    }
                }
            }

            //out parameters
            oGrids = grids;
            oCharts = charts;
            oFdds = fdds;
        }

        /// <summary>
        /// Opens the root element and adds an application properties block with a fixed theme; the
        /// matching close comes from GetZenXmlFooter.
        /// </summary>
        private string GetZenXmlHeader()
        {
            return "<bi:biapp bi:version=\"1100\" xmlns:bi=\"http://xml.sap.com/2011/biml/biapp\" xmlns:jsp=\"http://java.sun.com/JSP/Page\" xmlns=\"http://www.w3.org/TR/REC-html40\" xmlns:h=\"http://www.w3.org/TR/REC-html40\">\n" +
                    "<bi:component name=\"APPLICATION_PROPERTIES\" type=\"APPLICATION_PROPERTIES\">\n" +
                    "<bi:property name=\"THEME\" value=\"sap_platinum\"/>\n" +
                    "</bi:component>";
        }

        /// <summary>
        /// Closes the root element opened by GetZenXmlHeader.
        /// </summary>
        private string GetZenXmlFooter()
        {
            return "</bi:biapp>\n";
        }

        /// <summary>
        /// Opens the ROOT layout; GetZenXml closes it with GetZenComponentEndXml after the context
        /// menu.
        /// </summary>
        private string GetZenLayoutXmlStart()
        {
            return "<bi:component name=\"ROOT\" type=\"ABSOLUTE_LAYOUT_COMPONENT\">\n";
        }

        /// <summary>
        /// Generic closing tag used for ROOT, for the tabstrip and for each tab, so callers must
        /// balance it against the openings themselves.
        /// </summary>
        private string GetZenComponentEndXml()
        {
            return "</bi:component>\n";
        }

        /// <summary>
        /// Self-closing element, so it needs no matching end tag.
        /// </summary>
        private string GetZenContextMenuComponent()
        {
            return "<bi:component name=\"CONTEXT_MENU\" type=\"CONTEXT_MENU_COMPONENT\"/>\n";
        }

        /// <summary>
        /// Writes one alias block per provider: connection, source type, source id and, when
        /// available, the provider's current state as the initial state.
        /// </summary>
        private string GetZenDataSourceXml(ICrDataProvider iDp)
        {
            // The provider key becomes the alias name, which crosstabs and charts reference
            // through DATA_SOURCE_ALIAS_REF.
            string xml = "<bi:data_source_alias name=\"" + iDp.Key.StringValue + "\" type=\"QUERY_DATA_SOURCE\">\n";

            //datasource data here
            xml += "<bi:property name=\"DATA_SOURCE_DEFINITION\">\n";      //start data source definition

            // Local systems are addressed by system name, other systems by their cuid with a cuid:
            // prefix.
            string system_value = iDp.DataSourceInfo.SystemInfo.IsLocal ? iDp.DataSourceInfo.SystemInfo.SystemName : "cuid:" + iDp.DataSourceInfo.SystemInfo.BoeCuid;
            xml += "<bi:property name=\"DATA_SOURCE_CONNECTION\" value=\"" + system_value + "\"/>\n";

            //we assume query here
            string qType = "QUERY";     //QUERY, VIEW or INFOPROVIDER
            // Exact string comparison: QueryView maps to VIEW, Cube to INFOPROVIDER, and any other
            // value, including null, stays QUERY.
            if(iDp.DataSourceInfo.Type == "QueryView")
            {
                qType = "VIEW";
            }
            else if(iDp.DataSourceInfo.Type == "Cube")
            {
                qType = "INFOPROVIDER";
            }
            xml += "<bi:property name=\"DATA_SOURCE_TYPE\" type=\"CHOICE\" value=\"" + qType + "\"/>\n";
            xml += "<bi:property name=\"DATA_SOURCE_NAME\" value=\"" + iDp.DataSourceInfo.Id + "\"/>\n";

            //add the initial state - only xml here
            string initialState = iDp.GetCurrentStateXml(StateXmlType.WithVariables);
            // When the provider returns no state, the initial-state property is omitted and only
            // the definition closes.
            if(initialState != null)
            {
                xml += "<bi:property name=\"DATA_SOURCE_INITIAL_STATE\">\n";

                //we have to put it into CDATA
                xml += "<bi:value><![CDATA[";

                // Strips a leading XML declaration so the state can be embedded in CDATA; for
                // example, a declaration followed by a newline and a State element leaves the text
                // starting at that State element.
                int startXmlIndex = initialState.IndexOf("?>");
                if (startXmlIndex > 0)
                {
                    //this depends on the XML document wrapper
                    int itemOneIndex = initialState.IndexOf("<", startXmlIndex);
                    // If there is no further opening bracket after the declaration, the text is
                    // kept unchanged.
                    if (itemOneIndex > 0)
                    {
                        initialState = initialState.Substring(itemOneIndex);
                    }
                }

                xml += initialState;
                xml += "]]></bi:value>\n";

                xml += "</bi:property>\n";
            }

            xml += "</bi:property>\n";      //end data source definition
            xml += "</bi:data_source_alias>\n";

            return xml;
        }

        /// <summary>
        /// Zips & encodes a DP State XML
        /// </summary>
        private string ZipStateXml(string iText)
        {
            // Null or empty input yields an empty string without compressing.
            if(string.IsNullOrEmpty(iText))
            {
                return string.Empty;
            }

            // convert into a byte array
            Byte[] tab = Encoding.UTF8.GetBytes(iText);
            // create a new buffer
            MemoryStream os = new MemoryStream();
            // compress
            using (DeflateStream compressor = new DeflateStream(os, CompressionMode.Compress, true))
            {
                // The third argument keeps the memory stream open after the deflate stream is
                // disposed; disposing flushes the compressed bytes into it.
                compressor.Write(tab, 0, tab.Length);
            }
            // reset
            os.Position = 0;
            // read result from DeflateOutputStream
            MemoryStream os2 = new MemoryStream();
            // The compressed bytes are read back from position 0 in a single call sized to the
            // stream length.
            Byte[] progena = new byte[os.Length];
            os.Read(progena, 0, progena.Length);
            // The output is four bytes longer than the compressed data; for example, 8 compressed
            // bytes become a 12-byte buffer.
            Byte[] firstFgt = new byte[progena.Length + 4];
            Buffer.BlockCopy(progena, 0, firstFgt, 4, progena.Length);
            // The first four bytes hold the uncompressed UTF-8 byte count in BitConverter's
            // machine byte order, placed ahead of the compressed data written at offset 4.
            Buffer.BlockCopy(BitConverter.GetBytes(tab.Length), 0, firstFgt, 0, 4);
            // encode into a Base64 so can be embedded in XML
            return Convert.ToBase64String(firstFgt);
        }

        /// <summary>
        /// Opens the tabstrip sized to the active window at zero margins; GetZenXml closes it after
        /// the last tab.
        /// </summary>
        private string GetZenTabstripXmlStart()
        {
            string xml = "<bi:component name=\"TABSTRIP_1\" type=\"TABSTRIP_COMPONENT\">\n";
            //sheet metadata provider, as we must be recognized by it
            EaSheetMetadataProvider provider = EaSession.Instance.SheetMetadataProvider;
            //invalidate
            provider.Invalidate();

            // The sizes are read after Invalidate, so they reflect the window as it is at export
            // time.
            string height = provider.ActiveWindowRectangle.Height.ToString();
            string width = provider.ActiveWindowRectangle.Width.ToString();
            xml = xml +
              "<bi:property name=\"TOP_MARGIN\" value=\"0\"/>\n" +
              "<bi:property name=\"LEFT_MARGIN\" value=\"0\"/>\n" +
              "<bi:property name=\"HEIGHT\" value=\"" + height + @"""/>" + "\n" +
              "<bi:property name=\"WIDTH\" value=\"" + width + @"""/>" + "\n";

            return xml;
        }

        /// <summary>
        /// Opens a tab named TAB_ plus the index; the caller appends the sheet XML and the closing
        /// tag.
        /// </summary>
        private string GetZenTabComponentXmlStart(string iSheetName, int iTabIndex)
        {
            // The sheet name is XML-escaped before it is inserted into the attribute value.
            return "<bi:component name=\"TAB_" + iTabIndex.ToString() + "\" type=\"TAB_COMPONENT\">\n" +
                "<bi:property name=\"TEXT\" value=\"" + System.Security.SecurityElement.Escape(iSheetName) + "\"/>\n";
        }

        /// <summary>
        /// Default overload with fixed geometry, used whenever a sheet holds more than a single
        /// grid.
        /// </summary>
        private string GetZenCrosstabXml(EaItemGrid iGrid)
        {
            return GetZenCrosstabXml(iGrid, false);
        }

        /// <summary>
        /// Emits one crosstab component closed within this method, placed from the grid's cell
        /// range converted through zoom and scaling.
        /// </summary>
        private string GetZenCrosstabXml(EaItemGrid iGrid, bool iAutoSize)
        {
            // The upper-cased item key becomes the component name, so two keys differing only in
            // case would collide.
            string key = iGrid.Key.StringValue;
            key = key.ToUpper();
            string xml = "<bi:component name=\"" + key + "\" type=\"CROSSTAB_COMPONENT\">\n";

            // Invalidate is called first so that Zoom and ScalingFactor reflect the current
            // window.
            EaSheetMetadataProvider provider = EaSession.Instance.SheetMetadataProvider;       //must be recognized by the sheet metadata
            provider.Invalidate();
            IRange range = iGrid.EaRange.GetXlRange();

            //attributes
            int left = (int)(provider.Zoom * provider.ScalingFactor * range.Left);
            // Each coordinate is multiplied by zoom and scaling and truncated by the int cast; for
            // example, zoom 1.25, scaling 1.0 and a top of 80 give 100.
            int top = (int)(provider.Zoom * provider.ScalingFactor * range.Top);
            int width = (int)(provider.Zoom * provider.ScalingFactor * range.Width);
            int height = (int)(provider.Zoom * provider.ScalingFactor * range.Height);

            //apply
            xml = xml +
              "<bi:property name=\"TOP_MARGIN\" value=\"" + top + @"""/>" + "\n" +
              "<bi:property name=\"LEFT_MARGIN\" value=\"" + left + @"""/>" + "\n";

            // Fixed geometry caps height and width separately at mcMaxGridItemSize; for example, a
            // 1500 by 400 range becomes 1000 by 400.
            if (!iAutoSize)
            {
                if (height > mcMaxGridItemSize)
                {
                    height = mcMaxGridItemSize;
                }
                xml = xml + "<bi:property name=\"HEIGHT\" value=\"" + height + @"""/>" + "\n";

                if (width > mcMaxGridItemSize)
                {
                    width = mcMaxGridItemSize;
                }
                xml = xml + "<bi:property name=\"WIDTH\" value=\"" + width + @"""/>" + "\n";
            }
            else
            {
                // Auto-sized crosstabs stretch to fill ROOT from their top-left position, with
                // zero bottom and right margins.
                xml += @"<bi:property name=""HEIGHT"" value=""auto""/>" + "\n";
                xml += @"<bi:property name=""WIDTH"" value=""auto""/>" + "\n";
                xml += @"<bi:property name=""BOTTOM_MARGIN"" value=""0""/>" + "\n";
                xml += @"<bi:property name=""RIGHT_MARGIN"" value=""0""/>" + "\n";
            }
            
            // X switches the scaling factors on; an empty value switches them off.
            if (iGrid.DisplayScalingUnitsInHeader.BoolValue)
            {
                xml += @"<bi:property name=""SCALING_FACTORS_VISIBLE"" value=""X""/>" + "\n";
            }
            else
            {
                xml += @"<bi:property name=""SCALING_FACTORS_VISIBLE"" value=""""/>" + "\n";
            }

            // References the alias emitted by GetZenDataSourceXml for the same provider key.
            xml = xml + "<bi:property name=\"DATA_SOURCE_ALIAS_REF\" value=\"" + iGrid.DataProvider.Key.StringValue + "\"/>\n";

            xml += "</bi:component>\n";

            return xml;
        }

        /// <summary>
        /// Emits a chart component referencing the data source of its underlying grid, with the
        /// type mapped from the chart model.
        /// </summary>
        private string GetZenChartXml(EaItemChart iChart)
        {
            string key = iChart.Key.StringValue;
            key = key.ToUpper();
            string xml = "<bi:component name=\"" + key + "\" type=\"CHART_COMPONENT\">\n";

            //apply margins
            Rectangle? rect = iChart.Chart.GetRectangle();
            // The chart rectangle is used as is, without the zoom and scaling applied to grids;
            // without a rectangle, no position or size is written.
            if (rect != null)
            {
                xml = xml +
                        "<bi:property name=\"TOP_MARGIN\" value=\"" + rect.Value.Top + @"""/>" + "\n" +
                        "<bi:property name=\"HEIGHT\" value=\"" + rect.Value.Height + @"""/>" + "\n" +
                        "<bi:property name=\"LEFT_MARGIN\" value=\"" + rect.Value.Left + @"""/>" + "\n" +
                        "<bi:property name=\"WIDTH\" value=\"" + rect.Value.Width + @"""/>" + "\n";
            }

            xml = xml + "<bi:property name=\"DATA_SOURCE_ALIAS_REF\" value=\"" + iChart.Grid.DataProvider.Key.StringValue + "\"/>\n";
            xml = xml + "<bi:property name=\"TYPE\" value=\"" + MapExcelToZenChartType(iChart) + "\"/>\n";

            // Only plot-by-columns adds the axes-swapped flag; every other orientation leaves it
            // out.
            if (iChart.Chart.PlotBy == CrChartPlotByType.xlColumns)
            {
                xml += @"<bi:property name=""AXES_SWAPPED"" value=""X""/>" + "\n";
            }

            //close it
            xml += "</bi:component>\n";

            return xml;
        }

        /// <summary>
        /// Emits a dimension filter component with fixed geometry computed like a grid's but with
        /// no size cap, and with no auto-size variant.
        /// </summary>
        private string GetZenFddXml(EaFddItem iFdd)
        {
            string key = ((CrModelBase)iFdd).Key.StringValue;
            key = key.ToUpper();
            String xml = "<bi:component name=\"" + key + "\" type=\"DIMENSIONFILTER_COMPONENT\">\n";

            EaSheetMetadataProvider provider = EaSession.Instance.SheetMetadataProvider;       //must be recognized by the sheet metadata
            provider.Invalidate();
            IRange range = iFdd.EaRange.GetXlRange();

            //attributes
            int left = (int)(provider.Zoom * provider.ScalingFactor * range.Left);
            // Uses the same zoom times scaling conversion and truncation as GetZenCrosstabXml.
            int top = (int)(provider.Zoom * provider.ScalingFactor * range.Top);
            int width = (int)(provider.Zoom * provider.ScalingFactor * range.Width);
            int height = (int)(provider.Zoom * provider.ScalingFactor * range.Height);

            //apply
            xml = xml +
                "<bi:property name=\"TOP_MARGIN\" value=\"" + top + @"""/>" + "\n" +
                "<bi:property name=\"HEIGHT\" value=\"" + height + @"""/>" + "\n" +
                "<bi:property name=\"LEFT_MARGIN\" value=\"" + left + @"""/>" + "\n" +
                "<bi:property name=\"WIDTH\" value=\"" + width + @"""/>" + "\n";

            // The alias and the dimension come from the item's formula string, not from a provider
            // object.
            xml = xml + "<bi:property name=\"DATA_SOURCE_ALIAS_REF\" value=\"" + iFdd.GetDataSourceFromFormulaString() + "\"/>\n";
            xml = xml + "<bi:property name=\"DIMENSION_NAME\" value=\"" + iFdd.GetDimensionFromFormulaString() + "\"/>\n";

            //close it
            xml += "</bi:component>\n";

            return xml;
        }

        /// <summary>
        /// Reads the chart type from the model of a Chart Item
        /// </summary>
        private void ReadChartDetails(IChart iChart, out String cChartType)
        {
            // get the model as XML
            String modelAsXml = iChart.GetAsXml();

            // Create the XmlDocument.
            XmlDocument xDoc = new XmlDocument();
            XmlElement xRoot;

            // Parses the chart model's XML through the factory reader and returns the Type
            // attribute of the root element.
            using (XmlReader textReader = FortifiedXmlReaderFactory.Create(new StringReader(modelAsXml)))
            {
                xDoc.Load(textReader);
            }
            xRoot = xDoc.DocumentElement;

            // GetAttribute returns an empty string when the attribute is missing, so the caller
            // never receives null here.
            cChartType = xRoot.GetAttribute("Type");
        }

        /// <summary>
        /// Maps Excel Chart Types to Zen
        /// </summary>
        private string MapExcelToZenChartType(EaItemChart iChartItem)
        {
            // Waterfall items are checked before the general mapping; a waterfall with any type
            // other than the two handled falls through to the default HORIZONTAL_BAR, as does any
            // unknown type name.
            String chartType;
            this.ReadChartDetails(iChartItem.Chart, out chartType);

            //special cases
            if (iChartItem is EaItemWaterfallchart)
            {
                //map to Zen Waterfall
                if (chartType.Equals("xlColumnStacked"))
                {
                    // Stacked columns on a waterfall item become a vertical waterfall, while the
                    // same type on an ordinary chart maps to VERTICAL_STACKED_BAR.
                    return "WATERFALL";
                }
                else if (chartType.Equals("xlBarStacked"))
                {
                    return "HORIZONTAL_WATERFALL";
                }
            }
            else
            {
                //normal items
                //3D types have to be mapped to their 2D equivalents
                if (chartType.Equals("xlXYScatter"))
                {
                    // 3D, cylinder, cone, pyramid, exploded and marker variants collapse onto the
                    // same family as their flat counterparts, for example 3D and exploded pies
                    // both become PIE.
                    return "SCATTER";
                }
                else if (chartType.Equals("xlRadar"))
                {
                    return "RADAR";
                }
                else if (chartType.Equals("xlDoughnut"))
                {
                    return "PIE";
                }
                else if (chartType.Equals("xl3DPie"))
                {
                    return "PIE";
                }
                else if (chartType.Equals("xl3DLine"))
                {
                    return "LINE";
                }
                else if (chartType.Equals("xl3DColumn"))
                {
                    return "VERTICAL_BAR";
                }
                else if (chartType.Equals("xl3DArea"))
                {
                    return "SURFACE";
                }
                else if (chartType.Equals("xlArea"))
                {
                    return "SURFACE";
                }
                else if (chartType.Equals("xlLine"))
                {
                    return "LINE";
                }
                else if (chartType.Equals("xlPie"))
                {
                    return "PIE";
                }
                else if (chartType.Equals("xlBubble"))
                {
                    return "BUBBLE";
                }
                else if (chartType.Equals("xlColumnClustered"))
                {
                    return "VERTICAL_BAR";
                }
                else if (chartType.Equals("xlColumnStacked"))
                {
                    return "VERTICAL_STACKED_BAR";
                }
                else if (chartType.Equals("xlColumnStacked100"))
                {
                    return "VERTICAL_STACKED_100_BAR";
                }
                else if (chartType.Equals("xl3DColumnClustered"))
                {
                    return "VERTICAL_BAR";
                }
                else if (chartType.Equals("xl3DColumnStacked"))
                {
                    return "VERTICAL_STACKED_BAR";
                }
                else if (chartType.Equals("xl3DColumnStacked100"))
                {
                    return "VERTICAL_STACKED_100_BAR";
                }
                else if (chartType.Equals("xlBarClustered"))
                {
                    return "HORIZONTAL_BAR";
                }
                else if (chartType.Equals("xlBarStacked"))
                {
                    return "HORIZONTAL_STACKED_BAR";
                }
                else if (chartType.Equals("xlBarStacked100"))
                {
                    return "HORIZONTAL_STACKED_100_BAR";
                }
                else if (chartType.Equals("xl3DBarClustered"))
                {
                    return "HORIZONTAL_BAR";
                }
                else if (chartType.Equals("xl3DBarStacked"))
                {
                    return "HORIZONTAL_STACKED_BAR";
                }
                else if (chartType.Equals("xl3DBarStacked100"))
                {
                    return "HORIZONTAL_STACKED_100_BAR";
                }
                else if (chartType.Equals("xlLineStacked"))
                {
                    return "LINE";
                }
                else if (chartType.Equals("xlLineStacked100"))
                {
                    return "LINE";
                }
                else if (chartType.Equals("xlLineMarkers"))
                {
                    return "LINE";
                }
                else if (chartType.Equals("xlLineMarkersStacked"))
                {
                    return "LINE";
                }
                else if (chartType.Equals("xlLineMarkersStacked100"))
                {
                    return "LINE";
                }
                else if (chartType.Equals("xlPieOfPie"))
                {
                    return "PIE";
                }
                else if (chartType.Equals("xlPieExploded"))
                {
                    return "PIE";
                }
                else if (chartType.Equals("xl3DPieExploded"))
                {
                    return "PIE";
                }
                else if (chartType.Equals("xlBarOfPie"))
                {
                    return "PIE";
                }
                else if (chartType.Equals("xlXYScatterSmooth"))
                {
                    return "SCATTER";
                }
                else if (chartType.Equals("xlXYScatterSmoothNoMarkers"))
                {
                    return "SCATTER";
                }
                else if (chartType.Equals("xlXYScatterLines"))
                {
                    return "SCATTER";
                }
                else if (chartType.Equals("xlXYScatterLinesNoMarkers"))
                {
                    return "SCATTER";
                }
                else if (chartType.Equals("xlAreaStacked"))
                {
                    return "SURFACE";
                }
                else if (chartType.Equals("xlAreaStacked100"))
                {
                    return "SURFACE";
                }
                else if (chartType.Equals("xl3DAreaStacked"))
                {
                    return "SURFACE";
                }
                else if (chartType.Equals("xl3DAreaStacked100"))
                {
                    return "SURFACE";
                }
                else if (chartType.Equals("xlDoughnutExploded"))
                {
                    return "PIE";
                }
                else if (chartType.Equals("xlRadarMarkers"))
                {
                    return "RADAR";
                }
                else if (chartType.Equals("xlRadarFilled"))
                {
                    return "RADAR";
                }
                else if (chartType.Equals("xlSurface"))
                {
                    return "SURFACE";
                }
                else if (chartType.Equals("xlSurfaceWireframe"))
                {
                    return "SURFACE";
                }
                else if (chartType.Equals("xlSurfaceTopView"))
                {
                    return "SURFACE";
                }
                else if (chartType.Equals("xlSurfaceTopViewWireframe"))
                {
                    return "SURFACE";
                }
                else if (chartType.Equals("xlBubble3DEffect"))
                {
                    return "BUBBLE";
                }
                else if (chartType.Equals("xlStockHLC"))
                {
                    // All four stock chart variants are shown as plain vertical bars.
                    return "VERTICAL_BAR";
                }
                else if (chartType.Equals("xlStockOHLC"))
                {
                    return "VERTICAL_BAR";
                }
                else if (chartType.Equals("xlStockVHLC"))
                {
                    return "VERTICAL_BAR";
                }
                else if (chartType.Equals("xlStockVOHLC"))
                {
                    return "VERTICAL_BAR";
                }
                else if (chartType.Equals("xlCylinderColClustered"))
                {
                    return "VERTICAL_BAR";
                }
                else if (chartType.Equals("xlCylinderColStacked"))
                {
                    return "VERTICAL_STACKED_BAR";
                }
                else if (chartType.Equals("xlCylinderColStacked100"))
                {
                    return "VERTICAL_STACKED_100_BAR";
                }
                else if (chartType.Equals("xlCylinderBarClustered"))
                {
                    return "HORIZONTAL_BAR";
                }
                else if (chartType.Equals("xlCylinderBarStacked"))
                {
                    return "HORIZONTAL_STACKED_BAR";
                }
                else if (chartType.Equals("xlCylinderBarStacked100"))
                {
                    return "HORIZONTAL_STACKED_100_BAR";
                }
                else if (chartType.Equals("xlCylinderCol"))
                {
                    return "VERTICAL_BAR";
                }
                else if (chartType.Equals("xlConeColClustered"))
                {
                    return "VERTICAL_BAR";
                }
                else if (chartType.Equals("xlConeColStacked"))
                {
                    return "VERTICAL_STACKED_BAR";
                }
                else if (chartType.Equals("xlConeColStacked100"))
                {
                    return "VERTICAL_STACKED_100_BAR";
                }
                else if (chartType.Equals("xlConeBarClustered"))
                {
                    return "HORIZONTAL_BAR";
                }
                else if (chartType.Equals("xlConeBarStacked"))
                {
                    return "HORIZONTAL_STACKED_BAR";
                }
                else if (chartType.Equals("xlConeBarStacked100"))
                {
                    return "HORIZONTAL_STACKED_100_BAR";
                }
                else if (chartType.Equals("xlConeCol"))
                {
                    return "VERTICAL_BAR";
                }
                else if (chartType.Equals("xlPyramidColClustered"))
                {
                    return "VERTICAL_BAR";
                }
                else if (chartType.Equals("xlPyramidColStacked"))
                {
                    return "VERTICAL_STACKED_BAR";
                }
                else if (chartType.Equals("xlPyramidColStacked100"))
                {
                    return "VERTICAL_STACKED_100_BAR";
                }
                else if (chartType.Equals("xlPyramidBarClustered"))
                {
                    return "VERTICAL_BAR";
                }
                else if (chartType.Equals("xlPyramidBarStacked"))
                {
                    return "VERTICAL_STACKED_BAR";
                }
                else if (chartType.Equals("xlPyramidBarStacked100"))
                {
                    return "VERTICAL_STACKED_100_BAR";
                }
                else if (chartType.Equals("xlPyramidCol"))
                {
                    return "VERTICAL_BAR";
                }
            }

            //default
            return "HORIZONTAL_BAR";
        }

        /// <summary>
        /// Files go to the current user's temp directory; the caller joins the name with a
        /// backslash.
        /// </summary>
        private string GetPath()
        {
            return Path.GetTempPath();
        }

        /// <summary>
        /// The file name is built from the UTC file time, which counts 100-nanosecond ticks, so
        /// calls must fall in different ticks to get distinct names.
        /// </summary>
        private string GetFileName()
        {
            return string.Format("AO_{0}.biapp", DateTime.Now.ToFileTimeUtc().ToString());
        }

        #endregion
    }
}
