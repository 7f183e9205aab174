/*
 * Converts a workbook application model to an XML string and back. Serialize drives one
 * forward-only XmlWriter through the root, plug-in root, application properties, data providers,
 * planning objects and the item list. It then reparses the text into an XmlDocument so the plug-in
 * version can be appended to the root element. Deserialize finds a start node and reads system
 * info providers, application properties, data providers, planning objects and items in that
 * order, because later sections look up objects that earlier ones created. Items are read in two
 * passes: grids, FDD items and grid containers come first, containers then receive their child
 * grids, and only afterwards are charts attached to their grids. Both directions share state
 * through EaSession.Instance, such as the namespace manager, the active workbook application and
 * the event-suppression flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml;
using System.Xml.XPath;
using BiExcelBase.charts;
using DrameVel.Cof.Framework.Utilities;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.chart;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.wbconversion.model;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.serializing
{
    internal class EaExcelSerialization : CrApplicationSerializing
    {
        /// <summary>
        /// Element names used both by WriteGridContainerItem and by ReadGridContainerItem. Changing
        /// a value changes both directions at once, but workbooks saved under the old name would no
        /// longer be read as containers.
        /// </summary>
        public const string XmlGridContainer = "GridContainer";
        public const string XmlMasterItem = "Master";
        public const string XmlDependents = "Slaves";
        public const string XmlDependentItem = "Slave";

        /// <summary>
        /// Namespace bound to the "xl" prefix in every XPath query below. It must equal the
        /// namespace the writer emits, or SelectSingleNode finds nothing and loading stops at a
        /// null start node.
        /// </summary>
        private const string XmlNamespaceExcel = "http://www.sap.com/ip/bi/pioneer/excel/application";
        private const string XmlNamespaceTag = "xl";
        /// <summary>
        /// Name of the element searched for after serializing, to attach the plug-in version, and
        /// preferred as the start node when loading.
        /// </summary>
        private const string XmlPioneerRootNodeName = "dramevel.ip.bi.pioneer";

        /// <summary>
        /// The same object that is handed to the base constructor, kept with its concrete type so
        /// the item, data provider, style, formula and planning members of the workbook application
        /// are reachable.
        /// </summary>
        private readonly EaModelWbApplication _excelApplication;

        /// <summary>
        /// Delegates to the two-argument constructor with forced compression of the state XML
        /// turned off.
        /// </summary>
        public EaExcelSerialization(EaModelWbApplication application) : this(application, false)
        {
        }

        /// <summary>
        /// The application goes both to the base class and to the typed field, so both layers work
        /// on one model instance.
        /// </summary>
        public EaExcelSerialization(EaModelWbApplication application, bool iForceCompressBicsStateXml) : base(application, iForceCompressBicsStateXml)
        {
            _excelApplication = application;
        }

        /// <summary>
        /// Builds the text in a StringWriter, then loads it into a DOM so AppendPluginVersion can
        /// change the root element after writing has finished. The returned string is that
        /// document's OuterXml, not the raw writer output.
        /// </summary>
        public override string Serialize()
        {
            string serializedData;
            XmlWriter xmlWriter = null;
            StringWriter stringWriter = new StringWriter();
            try
            {
                // Leaving out the declaration makes the returned string start directly with the
                // first element.
                XmlWriterSettings xmlWriterSettings = new XmlWriterSettings { OmitXmlDeclaration = true };
                xmlWriter = XmlWriter.Create(stringWriter, xmlWriterSettings);
                // Call order fixes element order: the application root and the plug-in root are
                // opened first, and every section is written inside them.
                WriteApplicationRoot(xmlWriter, XmlNamespaceExcel);
                WritePluginRoot(xmlWriter, XmlNamespaceExcel);
                WriteApplicationProperties(xmlWriter);
                WriteDataProviders(xmlWriter);
                WritePlanObjects(xmlWriter);
                WriteApplicationItems(xmlWriter);
                // The two end-element calls close the plug-in root and then the application root,
                // the reverse of the order they were opened. Any extra wrapping element added
                // above needs one more close here.
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement(); // close Application

            }
            catch (Exception ex)
            {
                // Every failure is logged before it leaves the method. An XmlException, for
                // example a tag name starting with a digit, is passed on as a plain Exception
                // carrying only its message, while any other exception is rethrown unchanged.
                CoLogger.Write(ex.Message, CoLogger.Severity.Error);
                if (ex is XmlException)
                {
                    //fires if string tag names are invalid. For example, if a string starts with a number when it should start with a letter.
                    throw new Exception(ex.Message);
                }
                throw;
            }
            finally
            {
                // Closing the writer flushes its buffer into the StringWriter. Without it, the
                // ToString call below could return truncated text.
                if (xmlWriter != null)
                {
                    xmlWriter.Close();
                }
            }
            serializedData = stringWriter.ToString();

            // The text is parsed again through the fortified reader factory, so the same loading
            // path is used here as when a workbook is read back.
            XmlDocument xmlDocument = new XmlDocument();
            using (XmlReader reader = FortifiedXmlReaderFactory.Create(new StringReader(serializedData)))
            {
                xmlDocument.Load(reader);
            }
            // The namespace manager is stored on the session because GetNodeInXmlDocument reads it
            // from there, so it has to be assigned before that call.
            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
            namespaceManager.AddNamespace(XmlNamespaceTag, XmlNamespaceExcel);
            EaSession.Instance.XmlNamespaceManager = namespaceManager;
            // Finds the first element with the plug-in root name in the "xl" namespace, searching
            // the whole document in document order.
            XmlNode root = EaExcelSerialization.GetNodeInXmlDocument(xmlDocument, XmlPioneerRootNodeName);
            AppendPluginVersion(root);
            return xmlDocument.OuterXml;
        }

        /// <summary>
        /// Rebuilds the application from a serialized string. A null or empty string, or a document
        /// with neither start node, leaves the model unchanged. Each section is read only when
        /// exactly one element of that name exists below the start node, so two such elements are
        /// skipped just like none.
        /// </summary>
        public override void Deserialize(string serializedData)
        {
            // IsEmpty treats only null and "" as empty, so a whitespace-only string goes on to the
            // XML parser.
            if (IsEmpty(serializedData))
            {
                return;
            }
            XmlDocument xmlDocument = new XmlDocument();
            using (XmlReader reader = FortifiedXmlReaderFactory.Create(new StringReader(serializedData)))
            {
                xmlDocument.Load(reader);
            }
            // Documents without the plug-in root fall back to the Application element, as
            // explained in GetStartNodeForDeserialization.
            XmlElement startNode = GetStartNodeForDeserialization(xmlDocument);
            if (startNode == null)
            {
                return;
            }
            // The version number is read from the start node before any section, so readers
            // further down can consult the loaded document version.
            ReadVersionNumber(startNode, 1);
            bool refreshInconsistent = false;

            // Searches the whole document rather than the start node, because the Cof element it
            // inspects may lie outside the plug-in root.
            CheckForBetaMessage(xmlDocument);

            // GetElementsByTagName matches at any depth below the start node, so a nested element
            // with the same name also counts toward the single-match test.
            XmlNodeList xmlUniversalCache = startNode.GetElementsByTagName("SystemInfoProviders");
            if (xmlUniversalCache != null && xmlUniversalCache.Count == 1)
            {

                XmlElement xmlUniversalCacheNode = (XmlElement)xmlUniversalCache[0];
                ReadSystemInfoProviders(xmlUniversalCacheNode);
            }

            ReadApplicationProperties(startNode);

            // Data providers are read before items because ReadGridItem resolves each grid's
            // provider by key and drops the grid when none is found.
            XmlNodeList dataProvidersXmlNodes = startNode.GetElementsByTagName("DataProviders");
            if (dataProvidersXmlNodes != null && dataProvidersXmlNodes.Count == 1)
            {
                XmlElement dataProvidersXmlNode = (XmlElement)dataProvidersXmlNodes[0];
                ReadDataProviders(dataProvidersXmlNode);
            }

            XmlNodeList planObjectsXmlNodes = startNode.GetElementsByTagName("PlanningObjects");
            if (planObjectsXmlNodes != null && planObjectsXmlNodes.Count == 1)
            {
                XmlNode planObjectsXmlNode = planObjectsXmlNodes[0];
                // A false result from ReadPlanningObjects marks the loaded state as inconsistent,
                // which later raises the document version warning.
                refreshInconsistent = !ReadPlanningObjects(planObjectsXmlNode);
            }

            XmlNodeList itemsXmlNodes = startNode.GetElementsByTagName("Items");
            if (itemsXmlNodes != null && itemsXmlNodes.Count == 1)
            {
                XmlNode itemsXmlNode = itemsXmlNodes[0];
                ReadItems(itemsXmlNode);
            }

            // 155.2 introduced new BW structure, which always needs a refresh
            // 160.0 FP2 Performance Reasons: LoadDocumentVersion != CurrentDocumentVersion is not enough anymore, therefore loadedInDevMode
            if (refreshInconsistent || EaSession.Instance.ActiveWbApplication.LoadDocumentVersion > EaSession.Instance.ActiveWbApplication.GetDocVersionMax())
            {
                // The warning appears when planning objects were inconsistent, or when the loaded
                // document version is above GetDocVersionMax. It is only a message added to the
                // messenger, and loading continues normally.
                CoLogger.Write("LoadDocumentVersion: " + EaSession.Instance.ActiveWbApplication.LoadDocumentVersion, CoLogger.Severity.Information);
                // 155.2: When a workbook is opened in new Version of AW, with an invalid context ID from an older version
                // it is likely that the results of a query are not as expected. Display an Info Message
                // to inform that a refresh might be necessary        
                CoMessengerConfig messageconfig = new CoMessengerConfig(CoeMessageType.Warning, CoeMessageCode.DOCUMENTVERSIONMISMATCHWARNING);
                CoSession.Instance.Messenger.Add(messageconfig, null);
            }
            // Runs after all item sections have been read, so shape ids are initialized against
            // the complete item set.
            _excelApplication.ItemManager.InitializeShapeIds();
        }

        /// <summary>
        /// Prefers the plug-in root element and otherwise falls back to the first Application
        /// element in the "xl" namespace. It returns null when neither exists or when the match is
        /// not an element. As a side effect, it replaces the session namespace manager with one
        /// built on this document's name table.
        /// </summary>
        private static XmlElement GetStartNodeForDeserialization(XmlDocument xmlDocument)
        {
            //starting with version 2.0 there is the Pioneer root node. For version 1.0, the Pioneer root node does not exist. For this case use the root element "Cof" as the starting point for reading the next element "Application".
            if (xmlDocument == null)
            {
                return null;
            }

            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
            namespaceManager.AddNamespace(XmlNamespaceTag, XmlNamespaceExcel);
            EaSession.Instance.XmlNamespaceManager = namespaceManager;
            // The leading "//" searches the entire document, so the first match in document order
            // wins, even when it is nested.
            var xPath = $"//{XmlNamespaceTag}:{XmlPioneerRootNodeName}";
            // ReSharper disable once PossibleNullReferenceException

            // workbook LOADING

            XmlNode root = xmlDocument.SelectSingleNode(xPath, namespaceManager);

            if (root != null)
            {
                return root as XmlElement;
            }

            // Fallback start node for documents that lack the plug-in root element.
            xPath = $"//{XmlNamespaceTag}:Application";   //XML NODE NAME "Application" is a MUST!
            root = xmlDocument.SelectSingleNode(xPath, namespaceManager);
            return root as XmlElement;
        }

        /// <summary>
        /// Returns null for a null document or an empty node name. Otherwise it runs an "xl:" XPath
        /// against the session namespace manager, so that manager must already hold the "xl"
        /// binding.
        /// </summary>
        private static XmlNode GetNodeInXmlDocument(XmlDocument xmlDocument, string nodeName)
        {
            if (xmlDocument == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(nodeName))
            {
                return null;
            }
            var xPath = $"//{XmlNamespaceTag}:{nodeName}";
            // SelectSingleNode returns the first matching element anywhere in the document, or
            // null when there is none.
            return xmlDocument.SelectSingleNode(xPath, EaSession.Instance.XmlNamespaceManager);
        }

        /// <summary>
        /// Uses a local namespace manager, so the session manager set elsewhere is left untouched.
        /// Only the first Cof element is examined.
        /// </summary>
        private void CheckForBetaMessage(XmlDocument xmlDocument)
        {
            // Check for beta version workbooks and display a message
            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
            namespaceManager.AddNamespace(XmlNamespaceTag, XmlNamespaceExcel);

            //Check for version
            var xPathCofVersion = $"//{XmlNamespaceTag}:Cof";
            XmlNode root2 = xmlDocument.SelectSingleNode(xPathCofVersion, namespaceManager);
            // The warning is logged and shown only when a Cof element exists and its Version value
            // is exactly 1. Any other value, or no Cof element, shows nothing.
            if (root2 != null && CoUtils.GetNodeValueAsInt(root2, "Version") == 1)
            {
                //If one of the workbooks was containing Cof tags with version tags it's 2.0 Beta 
                CoLogger.Write("This workbook has been saved with Analysis 2.0 BETA. In case of issues please recreate the workbook.", CoLogger.Severity.Warning);
                CoMessengerConfig messageconfig1 = new CoMessengerConfig(CoeMessageType.Warning, CoeMessageCode.WB_CREATED_BY_BETA);
                CoSession.Instance.Messenger.Add(messageconfig1, null);
            }
        }

        /// <summary>
        /// Reads a single item node and finishes charts immediately, unlike ReadItems, which defers
        /// charts until all grids exist. A chart read through this method therefore needs its grid
        /// already registered. Only the name "Grid" creates a grid here, names are compared
        /// case-sensitively, and unknown names are ignored.
        /// </summary>
        public override void ReadItem(XmlNode node)
        {
            //do NOT use switch-case here. It leads to AccessViolationExceptions
            if (node.Name.Equals("Grid"))
            {
                ReadGridItem(node);
            }
            else if (node.Name.Equals("Chart"))
            {
                // The prepare step returns null when reading failed. In that case no chart is
                // created, and the error has already been logged.
                ChartProperties? chartProperties = ReadChartItemPrepare(node);
                if (chartProperties.HasValue)
                {
                    ReadChartItemFinish(chartProperties.Value);
                }
            }
            else if (node.Name.Equals("WaterfallChart"))
            {
                WaterfallChartProperties? chartProperties = ReadWaterfallChartItemPrepare(node);
                if (chartProperties.HasValue)
                {
                    ReadWaterfallChartItemFinish(chartProperties.Value);
                }
            }
            else if (node.Name.Equals("Fdd"))
            {
                ReadFddItem(node);
            }
            else if (node.Name.Equals(XmlGridContainer))
            {
                ReadGridContainerItem(node);
            }
        }

        /// <summary>
        /// Dispatches on runtime type, and a waterfall chart takes the chart branch through
        /// inheritance. Charts without a chart object and grids without a grid are written as
        /// nothing, and grid containers are not handled by this method.
        /// </summary>
        public override void WriteItem(XmlWriter writer, ICrModelItem modelItem)
        {
            // Charts are tested before grids, and each branch returns, so an item matches at most
            // one branch.
            if (modelItem is EaItemChart)
            {
                EaItemChart chart = ((EaItemChart)modelItem);
                if (chart.Chart != null)
                {
                    WriteChartItem(writer, chart);
                }
                return;
            }
            if (modelItem is EaItemGrid)
            {
                EaItemGrid item = ((EaItemGrid)modelItem);
                if (item.Grid != null)
                {
                    WriteGridItem(writer, item);
                }
                return;
            }
            // FDD items are written without any null check on their contents.
            if (modelItem is EaFddItem)
            {
                EaFddItem fdd = ((EaFddItem)modelItem);
                WriteFddItem(writer, fdd);
            }
        }

        /// <summary>
        /// Fields read from a chart element during the first pass and held until every grid is
        /// registered. An int level or plot type read here is applied later in ReadChartItemFinish.
        /// </summary>
        private struct ChartProperties
        {
            /// <summary>
            /// Chaining to this() initializes the auto-property backing fields of the struct before
            /// they are assigned.
            /// </summary>
            public ChartProperties(string chartKey, string gridKey, string chartObjectName, string sheetId, int seriesNameLevel, int iCategoryLabelLevel, CrChartPlotByType plotBy, XmlNode chartGridMapping) : this()
            {
                this.ChartKey = chartKey;
                this.GridKey = gridKey;
                this.ChartObjectName = chartObjectName;
                this.SheetId = sheetId;
                this.SeriesNameLevel = seriesNameLevel;
                CategoryLabelLevel = iCategoryLabelLevel;
                this.PlotBy = plotBy;
                this.ChartGridMapping = chartGridMapping;
            }

            public string ChartKey { get; }

            public string GridKey { get; }

            public string ChartObjectName { get; }

            public string SheetId { get; }

            public int SeriesNameLevel { get; }

            public int CategoryLabelLevel { get; }

            public CrChartPlotByType PlotBy { get; }

            /// <summary>
            /// A reference into the loaded document, handed later to
            /// DeserializeGridMappingInformation, so the document must stay alive until charts are
            /// finished.
            /// </summary>
            public XmlNode ChartGridMapping { get; }
        }
        /// <summary>
        /// Pairs the common chart fields with the waterfall-only title, type and help-table cell,
        /// all read during the first pass.
        /// </summary>
        private struct WaterfallChartProperties
        {
            public WaterfallChartProperties(ChartProperties iChartItemProperties, string iChartTitle, EaeWaterfallChartType iChartType, EaRange _upperLeftCellOfHelpTable) : this()
            {
                this.ChartItemProperties = iChartItemProperties;
                this.ChartTitle = iChartTitle;
                this.ChartType = iChartType;
                this.UpperLeftCellOfHelpTable = _upperLeftCellOfHelpTable;
            }

            public ChartProperties ChartItemProperties { get; }

            public string ChartTitle { get; }

            public EaeWaterfallChartType ChartType { get; }

            public EaRange UpperLeftCellOfHelpTable { get; }
        }

        //Fixes CO - 774258 - 2016/22 

        public void ReadItems(XmlNode itemsNode)
        {
            // Only an element named "Items" is accepted. A null node or any other name reads
            // nothing, and no containers are assigned.
            if (itemsNode == null || !itemsNode.Name.Equals("Items"))
            {
                return;
            }

            // Chart data is collected instead of applied, because a chart resolves its grid by key
            // and that grid may appear later in the same item list.
            List<ChartProperties> chartProperties = new List<ChartProperties>();
            List<WaterfallChartProperties> waterfallChartProperties = new List<WaterfallChartProperties>();

            foreach (XmlNode itemNode in itemsNode.ChildNodes)
            {
                //do NOT use switch-case here. It leads to AccessViolationExceptions
                if (itemNode.Name.Equals("Grid") || itemNode.Name.Equals("Item"))
                {
                    // Elements named either "Grid" or "Item" are both read as grids.
                    ReadGridItem(itemNode);
                }
                else if (itemNode.Name.Equals("Chart"))
                {
                    ChartProperties? chartProperties1 = ReadChartItemPrepare(itemNode);
                    if (chartProperties1.HasValue)
                    {
                        chartProperties.Add(chartProperties1.Value);
                    }
                }
                else if (itemNode.Name.Equals("WaterfallChart"))
                {
                    WaterfallChartProperties? chartProperties2 = ReadWaterfallChartItemPrepare(itemNode);
                    if (chartProperties2.HasValue)
                    {
                        waterfallChartProperties.Add(chartProperties2.Value);
                    }
                }
                else if (itemNode.Name.Equals("Fdd"))
                {
                    ReadFddItem(itemNode);
                }
                else if (itemNode.Name.Equals(XmlGridContainer))
                {
                    ReadGridContainerItem(itemNode);
                }
            }   
            // Containers receive their child grids only after every grid element in the list has
            // been read. Charts are finished after that, with plain charts first and waterfall
            // charts second, whatever their order in the document.
            AssignDependentGrids();

            // Each finish call handles its own failures, so one broken chart does not stop the
            // rest.
            foreach (ChartProperties chartProperty in chartProperties)
            {
                ReadChartItemFinish(chartProperty);
            }
            foreach (WaterfallChartProperties waterfallchartProperty in waterfallChartProperties)
            {
                ReadWaterfallChartItemFinish(waterfallchartProperty);
            }
        }

        /// <summary>
        /// Reads the shared chart fields without touching the model, so it can run before the
        /// chart's grid exists. Any exception is logged and turns into a null result, which drops
        /// that chart.
        /// </summary>
        private static ChartProperties? ReadChartItemPrepare(XmlNode itemNode)
        {
            try
            {
                string chartKey = CoUtils.GetNodeValueAsString(itemNode, "Key");
                string gridKey = CoUtils.GetNodeValueAsString(itemNode, "GridKey");
                string chartObjectName = CoUtils.GetNodeValueAsString(itemNode, "ChartObjectName");
                string sheetId = CoUtils.GetNodeValueAsString(itemNode, "SheetId");
                int seriesNameLevel = CoUtils.GetNodeValueAsInt(itemNode, "SeriesNameLevel");
                int categoryLabelLevel = CoUtils.GetNodeValueAsInt(itemNode, "CategoryLabelLevel");
                // Casting an int to the enum does no range check, so any stored integer is
                // accepted as a plot type.
                CrChartPlotByType plotByType = (CrChartPlotByType)CoUtils.GetNodeValueAsInt(itemNode, "PlotBy");

                XmlNode chartGridMapping = CoUtils.XMLSelectSingleNode(itemNode, EaChartGridMapper.XmlNodeNameChartGridMapping);
                // An Unavailable plot type is mapped to Auto. For example, a stored value that
                // casts to Unavailable comes back as Auto, and any other value is kept as is.
                if (plotByType == CrChartPlotByType.Unavailable)
                {
                    plotByType = CrChartPlotByType.Auto;
                }
                return new ChartProperties(chartKey, gridKey, chartObjectName, sheetId, seriesNameLevel,
                    categoryLabelLevel, plotByType, chartGridMapping);
            }
            catch (Exception ex)
            {
                // The raw inner text of the node is logged only when verbose logging is active.
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write("xml:" + itemNode.InnerText, CoLogger.Severity.Verbose);
                }
                CoLogger.Write("Could not read chart properties", ex, CoLogger.Severity.Error, null, false);
            }

            return null;
        }

        /// <summary>
        /// Builds on ReadChartItemPrepare for the shared fields and then adds the title, type and
        /// help-table cell. If the shared read returned null, taking Value throws, and the catch
        /// below logs it and returns null, so the waterfall chart is skipped.
        /// </summary>
        private WaterfallChartProperties? ReadWaterfallChartItemPrepare(XmlNode itemNode)
        {
            try
            {
                // Passes the same item node, so waterfall elements must contain all the plain
                // chart elements as well.
                ChartProperties? itemproperties = ReadChartItemPrepare(itemNode);
                ChartProperties iChartItemProperties = itemproperties.Value;

                string iChartTitle = CoUtils.GetNodeValueAsString(itemNode, "ChartTitle");
                EaeWaterfallChartType iChartType = (EaeWaterfallChartType)CoUtils.GetNodeValueAsInt(itemNode, "ChartType");
                EaRange upperLeftCellOfHelpTableRange = null;
                // The help-table cell is optional. It stays null when its Range element is
                // missing, and also when ReadRangeObject cannot resolve the sheet.
                XmlNode upperLeftCellOfHelpTable = GetRangeNode("UpperLeftCellOfHelptable", itemNode);
                if (upperLeftCellOfHelpTable != null)
                {
                    upperLeftCellOfHelpTableRange = ReadRangeObject(upperLeftCellOfHelpTable);

                }
                return new WaterfallChartProperties(iChartItemProperties, iChartTitle, iChartType, upperLeftCellOfHelpTableRange);
            }
            catch (Exception ex)
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))                {
                    CoLogger.Write("xml:" + itemNode.InnerText, CoLogger.Severity.Verbose);
                }

                CoLogger.Write("Could not read chart properties", ex, CoLogger.Severity.Error, null, false);
            }

            return null;
        }

        //Fixes CO - 774258 - 2016/22
        private void ReadChartItemFinish(ChartProperties chartProperties)
        {
            // A chart is skipped without any log entry unless its chart key, grid key and object
            // name are all non-empty.
            if (string.IsNullOrEmpty(chartProperties.ChartKey) || string.IsNullOrEmpty(chartProperties.GridKey) || string.IsNullOrEmpty(chartProperties.ChartObjectName))
            {
                return;
            }

            try
            {
                // The grid must already be in the item manager, which the two-pass ReadItems
                // guarantees for grids read in the same load.
                EaItemGrid gridItem = _excelApplication.ItemManager.GetItem(chartProperties.GridKey) as EaItemGrid;
                if (gridItem == null)
                {
                    //can happen in the 1st version of serializations for charts
                    return;
                }
                // Chooses one of three constructors. With no sheet found, the chart is built from
                // grid and key only. With a sheet but no chart object of that name, it is built
                // from grid, key and sheet. Otherwise it is built on the existing chart object.
                EaWorksheet eaWorksheet = _excelApplication.ItemManager.GetEaWorksheetById(chartProperties.SheetId);
                IChart chart = null;
                if (eaWorksheet != null)
                {
                    chart = eaWorksheet.Worksheet.GetChart(chartProperties.ChartObjectName);
                }
                EaItemChart newEaItemChart;
                if (chart == null)
                {
                    if (eaWorksheet == null)
                    {
                        newEaItemChart = new EaItemChart(gridItem, chartProperties.ChartKey);
                    }
                    else
                    {
                        newEaItemChart = new EaItemChart(gridItem, chartProperties.ChartKey, eaWorksheet);
                    }
                }
                else
                {
                    newEaItemChart = new EaItemChart(gridItem, chartProperties.ChartKey, chart, eaWorksheet);
                }
                // Series name and category label levels are applied only when the application
                // reports an Office version of at least 15. WriteChartItem writes those elements
                // under the same condition.
                if (CrCofGlobals.CofApplication != null && (int)CrCofGlobals.CofApplication.OfficeVersion >= 15)
                {
                    newEaItemChart.SeriesNameLevel = (CrChartSeriesNameLevel)chartProperties.SeriesNameLevel;
                    newEaItemChart.CategoryLabelLevel = (CrChartCategoryLabelLevel)chartProperties.CategoryLabelLevel;
                }
                // The plot type is applied for every version, after the level checks.
                newEaItemChart.PlotBy = chartProperties.PlotBy;
                // Restores the stored chart-to-grid mapping. For waterfall charts this element is
                // never written, and this method is not used for them.
                newEaItemChart.DeserializeGridMappingInformation(chartProperties.ChartGridMapping);
                // The item registers itself on the worksheet it holds after construction, which
                // may differ from the looked-up sheet when none was found.
                newEaItemChart.Worksheet.AddItem(newEaItemChart);
            }
            catch (Exception ex)
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write(string.Format("Chart properties: {0}", chartProperties), CoLogger.Severity.Verbose);
                }
                
                CoLogger.Write("Could not read chart properties: " + ex.Message, CoLogger.Severity.Error);
            }
        }
        //Fixes CO - 774258 - 2016/22
        private void ReadWaterfallChartItemFinish(WaterfallChartProperties chartProperties)
        {
            // Only the chart key and grid key are checked before the try block. The object name is
            // checked together with the grid type below.
            if (string.IsNullOrEmpty(chartProperties.ChartItemProperties.ChartKey) || string.IsNullOrEmpty(chartProperties.ChartItemProperties.GridKey))
            {
                return;
            }

            try
            {              
                // Returns quietly when the grid is missing, when the item with that key is not a
                // grid, or when the chart object name is empty.
                CrModelItem gridItem = _excelApplication.ItemManager.GetItem(chartProperties.ChartItemProperties.GridKey);
                EaItemGrid gridItem2;
                if (gridItem == null 
                    || !((gridItem2 = gridItem as EaItemGrid) != null) 
                    || string.IsNullOrEmpty(chartProperties.ChartItemProperties.ChartObjectName))
                {
                    return;
                }
                EaWorksheet eaWorksheet = _excelApplication.ItemManager.GetEaWorksheetById(chartProperties.ChartItemProperties.SheetId);
                EaItemWaterfallchart newEaItemChart = null;
                IChart chart = null;
                // The waterfall item with its title, type and help-table cell is built only when
                // both the sheet and a chart object with that name exist. Otherwise it is built
                // from grid and key alone.
                if (eaWorksheet != null)
                {
                    chart = eaWorksheet.Worksheet.GetChart(chartProperties.ChartItemProperties.ChartObjectName);
                    if(chart != null)
                    newEaItemChart = new EaItemWaterfallchart(gridItem2, chartProperties.ChartItemProperties.ChartKey, chart, eaWorksheet,chartProperties.UpperLeftCellOfHelpTable, chartProperties.ChartTitle, chartProperties.ChartType);
                }              
                // In this branch the stored title, type and help-table cell are not applied to the
                // item.
                if (chart == null)
                {
                    if (eaWorksheet != null)
                    {
                        newEaItemChart = new EaItemWaterfallchart(gridItem2, chartProperties.ChartItemProperties.ChartKey);
                    }
                    else
                    {
                        newEaItemChart = new EaItemWaterfallchart(gridItem2, chartProperties.ChartItemProperties.ChartKey);
                    }
                }
                newEaItemChart.Worksheet.AddItem(newEaItemChart);
            }
            catch (Exception ex)
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))                {
                    CoLogger.Write("Chart properties:" + chartProperties, CoLogger.Severity.Verbose);
                }
                
                CoLogger.Write("Could not read chart properties", ex, CoLogger.Severity.Error, null, false);
            }
        }

        /// <summary>
        /// A grid is created only when its occupied range resolves to a known sheet and its data
        /// provider key resolves to a loaded provider. Otherwise a warning is logged and the grid
        /// is skipped. Each optional setting is applied only when its element is present and
        /// parses, so any other value leaves the factory default in place.
        /// </summary>
        private void ReadGridItem(XmlNode itemNode)
        {
            try
            {
                string key = CoUtils.GetNodeValueAsString(itemNode, "Key");
                XmlNode rangeOccupied = GetRangeNode("RangeOccupied", itemNode);
                EaRange rangeOccupiedObj = null;
                if (rangeOccupied != null)
                {
                    rangeOccupiedObj = ReadRangeObject(rangeOccupied);
                }
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write("ReadGridItem - RangeOccupied xml:" + itemNode.InnerText, CoLogger.Severity.Verbose);
                }

                // ReadRangeObject returns null for an unknown sheet id, so a grid whose worksheet
                // no longer exists ends up here.
                if (rangeOccupiedObj == null)
                {
                    CoLogger.Write($"Could not recreate grid item {key} as the range could not be found", CoLogger.Severity.Warning);
                    return;
                }

                CoLogger.Write($"Set range of Grid item {key} to {rangeOccupiedObj.GetLoggerString()}", CoLogger.Severity.Information);
                
                string description = CoUtils.GetNodeValueAsString(itemNode, "Description");
                // Defaults to -1. For example, a ShapeId of "12" gives 12, while a missing value
                // or "abc" keeps -1.
                int shapeId = -1;
                string shapeIdString = CoUtils.GetNodeValueAsString(itemNode, "ShapeId");
                int shapeIdInt;
                if (!String.IsNullOrEmpty(shapeIdString) && Int32.TryParse(shapeIdString, out shapeIdInt))
                {
                    shapeId = shapeIdInt;
                }

                // Data providers must have been read before items, which Deserialize does, or this
                // lookup fails and the grid is skipped.
                string dataProviderKey = CoUtils.GetNodeValueAsString(itemNode, "DataProviderKey");
                ICrDataProvider dataProvider = _excelApplication.DataProviderManager.GetDataProvider(dataProviderKey);
                
                if (dataProvider == null)
                {
                    CoLogger.Write($"Could not recreate grid item {key} as the data provider {dataProviderKey} could not be found", CoLogger.Severity.Warning);
                    return;
                }
                
                //read from xml
                EaItemGrid item = EaItemGridFactory.CreateEaItemGrid(_excelApplication, key);
                // The occupied range is assigned before the data provider, and the requested range
                // and display settings follow after it.
                item.EaRange = rangeOccupiedObj;
                item.Description.StringValue = description;
                item.ShapeId = shapeId;
                item.AssignDataProvider(dataProvider);
                // Reuses the variable for the RequestedRange element. When that element is
                // missing, EaRangeRequested is not set.
                rangeOccupied = GetRangeNode("RequestedRange", itemNode);
                if (rangeOccupied != null && item.EaRange != null)
                {
                    item.EaRangeRequested = ReadRangeObject(rangeOccupied);
                }
                // Boolean.TryParse accepts "True" and "false" regardless of case. That matches the
                // bool.ToString output written by WriteGridItem, and unrecognised text keeps the
                // default.
                shapeIdString = GetNodeValueAsString(itemNode, "ApplyDefaultFormats");
                bool resultingBool;
                if (!string.IsNullOrEmpty(shapeIdString) && Boolean.TryParse(shapeIdString, out resultingBool))
                {
                    item.ApplyFormatting.BoolValue = resultingBool;
                }
                shapeIdString = GetNodeValueAsString(itemNode, "ApplyNumberFormats");
                if (!string.IsNullOrEmpty(shapeIdString) && Boolean.TryParse(shapeIdString, out resultingBool))
                {
                    item.ApplyNumberFormats.BoolValue = resultingBool;
                }
                shapeIdString = GetNodeValueAsString(itemNode, "AutoFit");
                if (!string.IsNullOrEmpty(shapeIdString) && Boolean.TryParse(shapeIdString, out resultingBool))
                {
                    item.AutoFit.BoolValue = resultingBool;
                }
                shapeIdString = GetNodeValueAsString(itemNode, "HierarchySymbolType");
                if (!string.IsNullOrEmpty(shapeIdString))
                {
                    //set hierarchy symbol type only if it has a valid value (1 = Lines (Default), 0 = Text (Original PAK format))
                    if (shapeIdString.Equals("1"))
                    {
                        item.HierarchyDisplayType.BoolValue = true;
                    }
                    else if (shapeIdString.Equals("0"))
                    {
                        item.HierarchyDisplayType.BoolValue = false;
                    }
                }
                shapeIdString = GetNodeValueAsString(itemNode, "DisplayRepeatedTexts");
                if (!string.IsNullOrEmpty(shapeIdString) && Boolean.TryParse(shapeIdString, out resultingBool))
                {
                    item.DisplayRepeatedTexts.BoolValue = resultingBool;
                }
                shapeIdString = GetNodeValueAsString(itemNode, "DisplayRepeatedTitles");
                if (!string.IsNullOrEmpty(shapeIdString) && Boolean.TryParse(shapeIdString, out resultingBool))
                {
                    item.DisplayRepeatedTitles.BoolValue = resultingBool;
                }
                shapeIdString = GetNodeValueAsString(itemNode, "NumberOfNewLines");
                int intValue;
                // In legacy mode, values above 1000 are capped. For example, 1500 with legacy mode
                // on is logged and stored as 1000, while 1500 with legacy mode off is stored
                // unchanged.
                if (!string.IsNullOrEmpty(shapeIdString) && Int32.TryParse(shapeIdString, out intValue))
                {
                    NewLinesConfiguration configOption = new NewLinesConfiguration();
                    bool useNewLineLegacyMode = configOption.UseNewLinesLegacyMode.Value;
                    // The configuration is created fresh on every grid read, so a change to the
                    // legacy setting takes effect on the next grid.
                    if (intValue > 1000 && useNewLineLegacyMode)
                    {
                        CoLogger.Write($"NewLinesLegacyMode: NumberOfNewLines in workbook was {intValue} which is above MAX_NUMBER_OF_NEW_LINES of {1000}", CoLogger.Severity.Warning);
                        intValue = 1000;
                    }
                    item.NumberOfNewLines.IntegerValue = intValue;
                }
                shapeIdString = GetNodeValueAsString(itemNode, "NewLinesCheckMode");
                if (!string.IsNullOrEmpty(shapeIdString))
                {
                    // The check mode is stored as raw text without validation.
                    item.NewLineCheckMode.Value = shapeIdString;
                }
                shapeIdString = GetNodeValueAsString(itemNode, "DisplayScalingUnitsInHeader");
                if (!string.IsNullOrEmpty(shapeIdString) && Boolean.TryParse(shapeIdString, out resultingBool))
                {
                    item.DisplayScalingUnitsInHeader.BoolValue = resultingBool;
                }
                shapeIdString = GetNodeValueAsString(itemNode, "WrapHeaderTextWithLinebreak");
                if (!string.IsNullOrEmpty(shapeIdString) && Boolean.TryParse(shapeIdString, out resultingBool))
                {
                    item.WrapHeaderTextWithLinebreak.BoolValue = resultingBool;
                }
 
                // The grid is added to its worksheet only after all settings are applied. A
                // failure earlier in the block leaves it unregistered.
                item.EaRange?.Worksheet.AddItem(item);
            }
            catch (Exception ex)
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write("xml:" + itemNode.InnerText, CoLogger.Severity.Verbose);
                }
               
                CoLogger.Write("Could not read grid properties", ex, CoLogger.Severity.Error, null, false);
                // Outside precalculation mode the error only costs this grid, and loading
                // continues with the next item.
                if (EaSession.Instance.PrecalculationMode)
                {
                    // if called when user manually loads a configuration, the session-variability should be ignored
                    throw;
                }
            }
        }

        /// <summary>
        /// Logs and swallows any exception from the lookup and returns null, so one unreadable
        /// setting in ReadGridItem leaves its default in place instead of aborting the whole grid.
        /// </summary>
        private string GetNodeValueAsString(XmlNode itemNode, string itemNodeText)
        {
            string value = null;
            try
            {
                value = CoUtils.GetNodeValueAsString(itemNode, itemNodeText);
            }
            catch (Exception ex)
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write(itemNodeText + " xml:" + itemNode.InnerText, CoLogger.Severity.Verbose);
                }
                CoLogger.Write("Could not read " + itemNodeText + " property", ex, CoLogger.Severity.Error, null, false);
            }
            return value;
        }

        /// <summary>
        /// Returns false without creating anything when the occupied range does not resolve, when
        /// the Master or Slaves element is missing, or when Slaves has no Slave children. The
        /// requested range and the description are optional.
        /// </summary>
        public bool ReadGridContainerItem(XmlNode itemNode)
        {
            try
            {
                //required properties
                string key = CoUtils.GetNodeValueAsString(itemNode, "Key");
                XmlNode rangeOccupied = GetRangeNode("RangeOccupied", itemNode);

                EaRange rangeOccupiedObj = null;
                if (rangeOccupied != null)
                {
                    rangeOccupiedObj = ReadRangeObject(rangeOccupied);
                }

                // A missing range is logged at Information level, not as a warning as in
                // ReadGridItem.
                if (rangeOccupiedObj == null)
                {
                    if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    {
                        CoLogger.Write("RangeOccupied xml:" + itemNode.InnerText, CoLogger.Severity.Verbose);
                    }

                    CoLogger.Write("Could not recreate grid container item " + key + " as the range occupied could not be found", CoLogger.Severity.Information);

                    return false;
                }

                //optional properties
                rangeOccupied = GetRangeNode("RequestedRange", itemNode);
                EaRange rangeRequstedObj = null;
                if (rangeOccupied != null)
                {
                    rangeRequstedObj = ReadRangeObject(rangeOccupied);
                }
                string description = null;
                description = CoUtils.GetNodeValueAsString(itemNode, "Description");


                // The master and the dependents are stored as keys only. The grids themselves are
                // resolved later by AssignChildGrids, after all grids have been read.
                XmlNode xmlNode = CoUtils.XMLSelectSingleNode(itemNode, EaExcelSerialization.XmlMasterItem);
                if (xmlNode == null)
                {
                    return false;
                }

                string master = xmlNode.InnerText;

                List<string> dependents = new List<string>();

                XmlNode xmlDependentsItem = CoUtils.XMLSelectSingleNode(itemNode, EaExcelSerialization.XmlDependents);
                if (xmlDependentsItem == null)
                {
                    return false;
                }
                XmlNodeList xmlDependentItemList = CoUtils.XMLSelectNodes(xmlDependentsItem, EaExcelSerialization.XmlDependentItem);

                if (xmlDependentItemList.Count < 1)
                {
                    return false;
                }
                // Dependent keys keep document order. For example, two Slave elements holding "G1"
                // and "G2" give the list ["G1", "G2"].
                dependents.AddRange(from XmlNode xmlDependentItem in xmlDependentItemList select xmlDependentItem.InnerText);

                // The object initializer sets the ranges and the description after the constructor
                // has run, and it writes the description into the existing Description object.
                EaItemGridContainer item = new EaItemGridContainer(_excelApplication, key, master, dependents)
                {
                    EaRange = rangeOccupiedObj,
                    EaRangeRequested = rangeRequstedObj,
                    Description = { StringValue = description }
                };

                if (item.EaRange != null)
                {
                    // An item already registered under the same key is removed first, so loading a
                    // container again replaces the earlier one instead of colliding with it.
                    if (item.EaRange.Worksheet.ModelWbApplication.ItemManager.Items.ContainsKey(key))
                    {
                        item.EaRange.Worksheet.ModelWbApplication.ItemManager.RemoveItem(key);
                    }
                    item.EaRange.Worksheet.AddItem(item);
                }
            }
            catch (Exception ex)
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write("xml:" + itemNode.InnerText, CoLogger.Severity.Verbose);
                }

                CoLogger.Write("Could not read grid container properties", ex, CoLogger.Severity.Error, null, false);
            }

            return true;
        }


        /// <summary>
        /// Restores an FDD item by writing its formula back into its requested range and then
        /// building the item. Items whose key already exists are skipped, and both the range and
        /// FormulaString must be present.
        /// </summary>
        private void ReadFddItem(XmlNode itemNode)
        {
            try
            {
                string key = CoUtils.GetNodeValueAsString(itemNode, "Key");
                
                // Returning early on an existing key keeps a repeated load from writing the
                // formula again.
                if (_excelApplication.ItemManager.Items.ContainsKey(key))
                {
                    return;
                }
                
                EaRange rangeOccupied = null;
                // FDD items are stored under the requested range name only, matching WriteFddItem.
                XmlNode range = GetRangeNode("RequestedRange", itemNode);
                if (range != null)
                {
                    rangeOccupied = ReadRangeObject(range);
                }

                string formulaString = CoUtils.GetNodeValueAsString(itemNode, "FormulaString");
                if (rangeOccupied == null || formulaString == null)
                {
                    if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    {
                        CoLogger.Write("FDD Item xml:" + itemNode.InnerText, CoLogger.Severity.Verbose);
                    }
                    CoLogger.Write("Could not recreate FDD item " + key + " as the range could not be found or formula string is not defined", CoLogger.Severity.Information);
                    return;
                }

                // The formula is written to the whole range returned by GetXlRange. Column and Row
                // of that range are then passed to BuildFddItem.
                IRange rangeObj = rangeOccupied.GetXlRange();
                bool ignoreEvents = EaSession.Instance.IgnoreEvents;
                // The previous flag is saved and events are switched on only for the formula
                // assignment, so the workbook's change handling sees the write. The saved value is
                // restored right after.
                EaSession.Instance.IgnoreEvents = false;
                rangeObj.Formula = formulaString;
                EaSession.Instance.IgnoreEvents = ignoreEvents;
                // Receives the same formula text and key that were just written, tying the item to
                // that cell position.
                _excelApplication.FormulaManager.BuildFddItem(rangeOccupied.Worksheet, rangeObj.Column, rangeObj.Row, formulaString, key);
                
                if (rangeOccupied.GetXlRange() != null)
                {
                    try
                    {
                        // The label formula goes into the cell that GetCell(-1, 0) returns
                        // relative to the range, which is the same offset WriteFddItem reads it
                        // from. Any failure at that offset is ignored, and the FDD item remains.
                        rangeOccupied.GetXlRange().GetCell(-1, 0).Formula = CoUtils.GetNodeValueAsString(itemNode, "LabelRangeFormula");
                    }
                    catch (Exception) { }   // ignore exception if range is not valid
                }

                EaSession.Instance.IgnoreEvents = ignoreEvents;
            }
            catch (Exception ex)
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write("xml:" + itemNode.InnerText, CoLogger.Severity.Verbose);
                }

                CoLogger.Write("Could not read FDD properties", ex, CoLogger.Severity.Error, null, false);
            }
        }

        /// <summary>
        /// Selects the Range element that carries the given Name attribute, the shape produced by
        /// WriteEaRangeObject.
        /// </summary>
        private static XmlNode GetRangeNode(string nameAttributeValue, XmlNode itemNode)
        {
            return CoUtils.GetNode("Range", "Name", nameAttributeValue, itemNode);
        }

        /// <summary>
        /// Resolves the SheetName value as a sheet id through the active application's item
        /// manager, which takes the value the writer stored from PioneerSheetId. Returns null when
        /// no worksheet has that id.
        /// </summary>
        private EaRange ReadRangeObject(XmlNode rangeNode)
        {
            string worksheet = CoUtils.GetNodeValueAsString(rangeNode, "SheetName");

            EaCell topLeft = null;
            XmlNode topLeftNode = GetCellNode("TopLeft", rangeNode);
            if (topLeftNode != null)
            {
                topLeft = ReadCellObject(topLeftNode);
            }
            EaCell bottomRight = null;
            topLeftNode = GetCellNode("BottomRight", rangeNode);
            if (topLeftNode != null)
            {
                bottomRight = ReadCellObject(topLeftNode);
            }

            // Uses the session's active workbook application rather than the field, so both must
            // refer to the same application while loading.
            EaWorksheet eaWorksheet = EaSession.Instance.ActiveWbApplication.ItemManager.GetEaWorksheetById(worksheet);
            EaRange range = null;
            if (eaWorksheet != null)
            {
                // The worksheet is copied onto both corner cells, because the cells read from XML
                // carry only a column and a row.
                range = new EaRange { Worksheet = eaWorksheet, P = topLeft };
                range.P.Worksheet = eaWorksheet;
                range.Q = bottomRight;
                range.Q.Worksheet = eaWorksheet;
            }

            return range;
        }

        private static XmlNode GetCellNode(string nameAttributeValue, XmlNode rangeNode)
        {
            return CoUtils.GetNode("Cell", "Name", nameAttributeValue, rangeNode);
        }

        /// <summary>
        /// A missing or non-numeric Col or Row becomes 0, because TryParse leaves its out value at
        /// 0 on failure. For example, Col "x" and Row "7" give the cell (0, 7).
        /// </summary>
        private static EaCell ReadCellObject(XmlNode cellNode)
        {
            int col;
            // The TryParse result is not checked, so a bad value gives 0 without any log entry.
            Int32.TryParse(CoUtils.GetNodeValueAsString(cellNode, "Col"), out col);
            int row;
            Int32.TryParse(CoUtils.GetNodeValueAsString(cellNode, "Row"), out row);

            return new EaCell { Col = col, Row = row };
        }

        /// <summary>
        /// Appends workbook-specific settings after the base properties, and
        /// ReadApplicationProperties reads back the same element names. The planning block is
        /// written only when design-time system info exists, and BEx properties are written every
        /// time.
        /// </summary>
        public override void WriteApplicationProperties(XmlWriter writer)
        {
            base.WriteApplicationProperties(writer);
            if (_excelApplication.GetStylesRuntime() != null)
            {
                EaStyleSet currentRuntimeStyleSet = _excelApplication.GetStylesRuntime().GetStyleSet();
                if (currentRuntimeStyleSet != null && !String.IsNullOrEmpty(currentRuntimeStyleSet.Name))
                {
                    // A style set with a null or empty name is not written, so a reload keeps the
                    // current name.
                    writer.WriteElementString("StyleSetName", currentRuntimeStyleSet.Name); ;
                }
            }
            if (_excelApplication.PlanningSystemDesignTime?.SystemInfo != null)
            {
                writer.WriteStartElement("PlanningSystemDesignTime");
                _excelApplication.PlanningSystemDesignTime.SystemInfo.Serialize(writer);
                if (_excelApplication.PlanningModel != null)
                {
                    writer.WriteStartElement("PlanningModel");
                    _excelApplication.PlanningModel.Serialize(writer);
                    writer.WriteEndElement();
                }
                // Cell locking is written only when it is non-empty and differs from the default
                // locking value, so the default is never stored.
                if (!string.IsNullOrEmpty(_excelApplication.CellLocking.StringValue) && _excelApplication.CellLocking.StringValue != DataAreaConstants.ValueLocking.Default.ToString())
                {
                    writer.WriteElementString("CellLocking", _excelApplication.CellLocking.StringValue);
                }
                writer.WriteEndElement();
            }
            // A null workbook id is omitted, while an empty one is still written as an empty
            // element.
            if (_excelApplication.AnalyzerWbId != null)
            {
                writer.WriteElementString("AnalyzerWbId", _excelApplication.AnalyzerWbId);
            }
            // BEx properties are serialized directly into the application element, which is the
            // node that DeserializeBExProperties reads from.
            SerializeBExProperties(_excelApplication.BExProperties, writer);

        }

        private static void SerializeBExProperties(IBExProperties properties, XmlWriter writer)
        {
            BExPropertiesSerializer.SerializeTo(properties, writer);
        }

        /// <summary>
        /// Reads the elements that WriteApplicationProperties produced. Each optional element
        /// changes the model only when present, so absent ones keep current values.
        /// </summary>
        public override void ReadApplicationProperties(XmlNode iApplicationNode)
        {
            base.ReadApplicationProperties(iApplicationNode);
            string appProperty = null;
            appProperty = CoUtils.GetNodeValueAsString(iApplicationNode, "StyleSetName");
            if (!string.IsNullOrEmpty(appProperty))
            {
                _excelApplication.GetStylesRuntime().GetStyleSet().Name = appProperty;
            }
            XmlNode planningSystemXmlNode = CoUtils.GetNode("PlanningSystemDesignTime", iApplicationNode);
            if (planningSystemXmlNode != null)
            {
                XmlNode xmlSystemInfoNode = CoUtils.GetNode("SystemInfo", planningSystemXmlNode);
                ISystemInfo systemInfo = CoSystemInfo.CreateFromXml(xmlSystemInfoNode);
                systemInfo.Deserialize(xmlSystemInfoNode);
                // The stored system info receives the current connectivity context id instead of
                // the saved one, and then gets a runtime id from the session's connection manager.
                systemInfo.ContextId = _excelApplication.ConnectivityContext.ContextId;
                EaSession.Instance.ConnectionManager.SetSystemRuntimeId(systemInfo);
                // The provider is looked up among the providers already loaded, which is why
                // Deserialize reads SystemInfoProviders before application properties. If no
                // provider matches, it becomes null.
                if (systemInfo.IsProvidedBySystemInfoProvider)
                {
                    systemInfo.SystemInfoProvider = _excelApplication.DataProviderManager.SystemInfoProviders?.FirstOrDefault(p => p.SystemId == systemInfo.SystemInfoProviderId);
                }
                _excelApplication.PlanningSystemDesignTime.SystemInfo = systemInfo;
                XmlNode planningModelXmlNode = CoUtils.GetNode("PlanningModel", planningSystemXmlNode);
                if (planningModelXmlNode != null)
                {
                    XmlNode xmlPlanObjectInfoXmlNode = CoUtils.XMLSelectSingleNode(planningModelXmlNode, "PlanningObjectInfo");
                    if (xmlPlanObjectInfoXmlNode != null)
                    {
                        CoPlanningObjectInfo planningModel = new CoPlanningObjectInfo(CoePlanningObjectType.Model);
                        bool deserialized = planningModel.Deserialize(xmlPlanObjectInfoXmlNode);
                        // The planning model is accepted only when it deserializes and its system
                        // type is BW_SYSTEM. Its system info is then replaced by the instance
                        // built above, so both refer to one object.
                        if (deserialized && (planningModel.SystemInfo?.SystemType == SystemType.BW_SYSTEM))
                        {

                            planningModel.SystemInfo = systemInfo;
                            _excelApplication.PlanningModel = planningModel;
                        }
                        else
                        {
                            CoLogger.Write("PLAN: Failed to deserialize planning model. XML: " + xmlPlanObjectInfoXmlNode.OuterXml, CoLogger.Severity.Error);
                        }
                    }
                }

                //Launcher run with specific Planning Model ignores serialized node. 
                if (CnSession.Instance.LauncherParameters != null)
                {
                    // Launcher parameters for a planning environment and model override whatever
                    // was just read, and they create a planning model when none was loaded.
                    var launcherParams = CnSession.Instance.LauncherParameters;
                    if (launcherParams.PlanningModel != null && launcherParams.PlanningEnvironment != null)
                    {
                        if (_excelApplication.PlanningModel == null)
                        {
                            var plan = new CoPlanningObjectInfo(CoePlanningObjectType.Model) { SystemInfo = systemInfo };
                            _excelApplication.PlanningModel = plan;
                        }
                        // The id is the environment padded or cut to 20 characters, followed by
                        // the trimmed model. For example, "ENV" and " M1 " give "ENV" plus 17
                        // spaces plus "M1", and the name becomes "ENV-M1".
                        _excelApplication.PlanningModel.Id = (launcherParams.PlanningEnvironment + new string(' ', 20)).Substring(0, 20) + launcherParams.PlanningModel.Trim();
                        _excelApplication.PlanningModel.Name = launcherParams.PlanningEnvironment.Trim()+"-" + launcherParams.PlanningModel.Trim();

                        // Clearing both parameters means only the first workbook loaded after
                        // launch picks them up.
                        CnSession.Instance.LauncherParameters.PlanningEnvironment = null;
                        CnSession.Instance.LauncherParameters.PlanningModel = null;
                    }
                }
                // Cell locking is replaced only when the element exists. When it is absent,
                // because the value was the default, the current setting stays.
                string cellLockingValue = CoUtils.GetNodeValueAsString(planningSystemXmlNode, "CellLocking");
                if (cellLockingValue != null)
                {
                    _excelApplication.CellLocking.StringValue = cellLockingValue;
                }
            }
            // A missing AnalyzerWbId element leaves the current id, while an empty element sets it
            // to empty.
            string analyzerWbId = CoUtils.GetNodeValueAsString(iApplicationNode, "AnalyzerWbId");
            if (analyzerWbId != null)
            {
                _excelApplication.AnalyzerWbId = analyzerWbId;
            }
            DeserializeBExProperties(_excelApplication, iApplicationNode);
        }

        /// <summary>
        /// Passes the namespace of the application node to the BEx deserializer and always replaces
        /// the application's BExProperties with the result.
        /// </summary>
        private static void DeserializeBExProperties(EaModelWbApplication excelWbApplication, XmlNode xmlNode)
        {
            excelWbApplication.BExProperties = BExPropertiesSerializer.DeserializeFrom(xmlNode, xmlNode.NamespaceURI);
        }

        /// <summary>
        /// Writes items in the order the dictionary enumerates them, testing for grid, chart, FDD
        /// item and container in that sequence. Items of any other type are left out.
        /// </summary>
        public void WriteApplicationItems(XmlWriter writer)
        {
            Dictionary<string, CrModelItem> items = _excelApplication.ItemManager.Items;
            if (items.Count < 0)
            {
                return;
            }
            // The Items element is written even when no item produces output, so a reload finds
            // exactly one Items element.
            writer.WriteStartElement("Items");

         
            
            // Write order does not need grids before charts, because ReadItems finishes charts
            // only after every grid has been read.
            foreach (CrModelItem currentValue in items.Values)
            {
                EaItemGrid itemGrid = currentValue as EaItemGrid;
                if (itemGrid != null)
                {
                    WriteGridItem(writer, itemGrid);
                    continue;
                }
                EaItemChart chart = currentValue as EaItemChart;
                if (chart != null)
                {
                    WriteChartItem(writer, chart);
                    continue;
                }
                EaFddItem fddItem = currentValue as EaFddItem;
                if (fddItem != null)
                {
                    WriteFddItem(writer, fddItem);
                    continue;
                }
                EaItemGridContainer itemGridContainer = currentValue as EaItemGridContainer;
                if (itemGridContainer != null)
                {
                    WriteGridContainerItem(writer, itemGridContainer);

                    continue;
                }
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// The element name, WaterfallChart or Chart, decides which reader handles the item on
        /// load. Waterfall-specific elements are written first, followed by the shared chart
        /// elements.
        /// </summary>
        private void WriteChartItem(XmlWriter writer, EaItemChart chart)
        {
            // The type pattern both checks the type and binds the waterfall item, so its extra
            // properties can be read.
            if (chart is EaItemWaterfallchart waterfallitem)
            {
                writer.WriteStartElement("WaterfallChart");
                writer.WriteElementString("ChartTitle", waterfallitem.ChartTitle);
                writer.WriteElementString("ChartType", ((int)waterfallitem.ChartType).ToString());
                WriteEaRangeObject(writer, "UpperLeftCellOfHelptable", waterfallitem.UpperLeftCellOfHelpTable);
            }
            else
            {
                writer.WriteStartElement("Chart");
            }
            writer.WriteElementString("Key", chart.Key.StringValue);
            writer.WriteElementString("GridKey", chart.Grid.Key.StringValue);
            writer.WriteElementString("ChartObjectName", chart.Chart.ChartObjectName);
            writer.WriteElementString("SheetId", chart.Worksheet.PioneerSheetId);

            // Same Office version condition as in ReadChartItemFinish, so the levels are written
            // and read under the same rule.
            if (CrCofGlobals.CofApplication != null && (int)CrCofGlobals.CofApplication.OfficeVersion >= 15)
            {
                writer.WriteElementString("SeriesNameLevel", ((int)chart.SeriesNameLevel).ToString());
                writer.WriteElementString("CategoryLabelLevel", ((int)chart.CategoryLabelLevel).ToString());
            }
            writer.WriteElementString("PlotBy", ((int)chart.PlotBy).ToString());
            // Grid mapping information is written only for plain charts, and
            // ReadWaterfallChartItemFinish never reads it.
            if (!(chart is EaItemWaterfallchart))
            {
                chart.SerializeGridMappingInformation(writer);
            }
            writer.WriteEndElement(); // close Chart
        }

        /// <summary>
        /// Writes the elements that ReadGridItem parses. The booleans go through bool.ToString, so
        /// they appear as "True" or "False", which Boolean.TryParse reads back.
        /// </summary>
        public void WriteGridItem(XmlWriter writer, EaItemGrid iGrid)
        {
            writer.WriteStartElement("Grid");
            writer.WriteElementString("Key", iGrid.Key.StringValue);
            writer.WriteElementString("Description", iGrid.Description.StringValue);

            // ShapeId is written as a number, and the reader turns it back into an int, falling
            // back to -1.
            writer.WriteElementString("ShapeId", iGrid.ShapeId.ToString());

            writer.WriteElementString("DataProviderKey", iGrid.DataProvider.Key.StringValue);

            WriteEaRangeObject(writer, "RangeOccupied", iGrid.EaRange);
            WriteEaRangeObject(writer, "RequestedRange", iGrid.EaRange);

            writer.WriteElementString("ApplyDefaultFormats", iGrid.ApplyFormatting.BoolValue.ToString());
            writer.WriteElementString("ApplyNumberFormats", iGrid.ApplyNumberFormats.BoolValue.ToString());
            writer.WriteElementString("AutoFit", iGrid.AutoFit.BoolValue.ToString());
            writer.WriteElementString("DisplayRepeatedTexts", iGrid.DisplayRepeatedTexts.BoolValue.ToString());
            writer.WriteElementString("DisplayRepeatedTitles", iGrid.DisplayRepeatedTitles.BoolValue.ToString());
            writer.WriteElementString("NumberOfNewLines", iGrid.NumberOfNewLines.IntegerValue.ToString());
            writer.WriteElementString("NewLinesCheckMode", iGrid.NewLineCheckMode.StringValue);
            writer.WriteElementString("DisplayScalingUnitsInHeader", iGrid.DisplayScalingUnitsInHeader.BoolValue.ToString());
            // HierarchySymbolType is stored as "1" when the flag is true and "0" when it is false,
            // the only two values the reader accepts.
            string hierarchyDisplayTypeString = "1";
            if (iGrid.HierarchyDisplayType.BoolValue == false)
            {
                hierarchyDisplayTypeString = "0";
            }
            writer.WriteElementString("HierarchySymbolType", hierarchyDisplayTypeString);
            writer.WriteElementString("WrapHeaderTextWithLinebreak", iGrid.WrapHeaderTextWithLinebreak.BoolValue.ToString());
         

            writer.WriteEndElement(); // close Grid
        }

        /// <summary>
        /// Writes the container's range, its master key and one Slave element per dependent grid
        /// key, in the order of its Dependents. ReadGridContainerItem drops a container whose
        /// Slaves list is empty.
        /// </summary>
        public void WriteGridContainerItem(XmlWriter writer, EaItemGridContainer iGridContainer)
        {
            writer.WriteStartElement(EaExcelSerialization.XmlGridContainer);
            writer.WriteElementString("Key", iGridContainer.Key.StringValue);
            writer.WriteElementString("Description", iGridContainer.Description.StringValue);

            WriteEaRangeObject(writer, "RangeOccupied", iGridContainer.EaRange);
            WriteEaRangeObject(writer, "RequestedRange", iGridContainer.EaRange);

            writer.WriteElementString(EaExcelSerialization.XmlMasterItem, iGridContainer.Master.Key.StringValue);
            writer.WriteStartElement(EaExcelSerialization.XmlDependents);
            // Only keys are stored. On load, the grids are found again through AssignChildGrids.
            foreach (EaItemGrid eaItemGrid in iGridContainer.Dependents)
            {
                writer.WriteElementString(EaExcelSerialization.XmlDependentItem, eaItemGrid.Key.StringValue);
            }
            writer.WriteEndElement(); // close XmlDependents
            writer.WriteEndElement(); // close GridContainer
        }

        /// <summary>
        /// Writes the key, requested range and formula, then adds the label formula when the label
        /// cell is valid. Exceptions while reading the label cell are swallowed, so the Fdd element
        /// is still closed and the writer stays balanced.
        /// </summary>
        public void WriteFddItem(XmlWriter writer, EaFddItem iFdd)
        {
            writer.WriteStartElement("Fdd");
            writer.WriteElementString("Key", iFdd.Key.StringValue);

            WriteEaRangeObject(writer, "RequestedRange", iFdd.EaRange);

            writer.WriteElementString("FormulaString", iFdd.FormulaString);
            try
            {
                // Reads the label from the cell at offset (-1, 0), the same offset ReadFddItem
                // writes it to.
                IRange labelRange = iFdd.EaRange.GetXlRange().GetCell(-1, 0);
                if (labelRange != null && iFdd.IsValidLabelRange(labelRange))
                {
                    writer.WriteElementString("LabelRangeFormula", labelRange.Formula as string);
                }
            }
            catch (Exception) { }   // ignore exception if range is not valid
            writer.WriteEndElement(); // close Fdd
        }

        /// <summary>
        /// Writes nothing for an empty property name, a null range or a null writer. Otherwise it
        /// writes a Range element tagged with the name, the sheet id and both corner cells.
        /// </summary>
        public void WriteEaRangeObject(XmlWriter writer, string propertyName, EaRange eaRange)
        {
            if (IsEmpty(propertyName))
            {
                return;
            }

            if (eaRange == null)
            {
                return;
            }

            if (writer == null)
            {
                return;
            }

            writer.WriteStartElement("Range");
            writer.WriteAttributeString("Name", propertyName);
            // The element is called SheetName but holds the sheet id, which ReadRangeObject
            // resolves through GetEaWorksheetById.
            writer.WriteElementString("SheetName", eaRange.Worksheet.PioneerSheetId);
            WriteCellObject(writer, "TopLeft", eaRange.P);
            WriteCellObject(writer, "BottomRight", eaRange.Q);
            writer.WriteEndElement(); // close Range
        }

        /// <summary>
        /// Writes nothing for a null writer, an empty name or a null cell. ReadCellObject then
        /// reads the missing values as 0.
        /// </summary>
        public void WriteCellObject(XmlWriter writer, string propertyName, EaCell cell)
        {
            if (writer == null)
            {
                return;
            }
            if (IsEmpty(propertyName))
            {
                return;
            }
            if (cell == null)
            {
                return;
            }
            writer.WriteStartElement("Cell");
            writer.WriteAttributeString("Name", propertyName);
            writer.WriteElementString("Col", cell.Col.ToString());
            writer.WriteElementString("Row", cell.Row.ToString());
            writer.WriteEndElement(); // close Cell
        }

        /// <summary>
        /// Returns true only for null or "". A string of spaces counts as not empty.
        /// </summary>
        public bool IsEmpty(string str)
        {
            return (str == null || str.Equals(string.Empty));
        }

        /// <summary>
        /// Runs AssignChildGrids on every container in the item manager, including containers that
        /// existed before this load, after the grids they name have been read.
        /// </summary>
        public void AssignDependentGrids()
        {
            foreach (KeyValuePair<string, CrModelItem> item in _excelApplication.ItemManager.Items)
            {
                (item.Value as EaItemGridContainer)?.AssignChildGrids();
            }
        }
    }
}
