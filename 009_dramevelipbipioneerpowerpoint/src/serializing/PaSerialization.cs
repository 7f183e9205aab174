/*
 * Converts the presentation add-in's application state to and from XML. Serialize writes the root,
 * application properties, data providers and every item of the item manager into one string,
 * reparses it, and stores a namespace manager for the ppt prefix in the session. Deserialize loads
 * such a string, sets that manager, then restores properties, system info providers, data
 * providers and finally items, since items find their provider by key. ReadItem and WriteItem
 * handle a single item as an Items fragment that also records slide indexes, slide-deleted flags
 * and chart settings, while WriteGridItem and ReadGridItem carry shared grid values for tables and
 * charts.
 */
using DrameVel.Cof.Framework.Utilities;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.core.chart;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.models;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace dramevel.ip.bi.pioneer.powerpoint.serializing
{
    /// <summary>
    /// This PaSerialization class is supposed to Serialize/Deserialize all 
    /// generic item(s)/model(s) related to current PPT session.  
    /// It is derived from CrApplicationSerializing Class which is in the CXO core layer and will use the 
    /// common serialization approach.
    /// </summary>
    public class PaSerialization : CrApplicationSerializing
    {
        /// <summary>
        /// Application whose item manager, data provider manager and presentation every read and
        /// write in this class goes through; set once by the constructor.
        /// </summary>
        private PaModelApplication mApplication;

        /// <summary>
        /// Convenience constructor that passes false as the compression flag.
        /// </summary>
        public PaSerialization(PaModelApplication iApplication) : this(iApplication, false) { }

        [NonSerialized]
        private List<int> mRecreatedSlides = new List<int>();

        /// <summary>
        /// The flag is forwarded unchanged to the base serializer; only the application reference
        /// is kept here.
        /// </summary>
        public PaSerialization(PaModelApplication iApplication, bool iForceCompressBicsStateXml) : base(iApplication, iForceCompressBicsStateXml)
        {
            mApplication = iApplication;
        }

        /// <summary>
        /// Serializes the application by serializing the items and storing the back end data provider information.
        /// </summary>
        /// <returns>The xml string object for the application</returns>
        public override string Serialize()
        {
            // Text accumulates in this StringWriter and is read only after the XmlWriter is
            // closed, because the XmlWriter buffers output and reading earlier could return a
            // truncated string.
            StringWriter sw = new StringWriter();
            // No XML declaration is written, so the returned text begins directly at the root
            // element.
            XmlWriterSettings xmlSettings = new XmlWriterSettings
            {
                OmitXmlDeclaration = true
            };

            // Write the application XML into String writer object
            XmlWriter xmlWriter = XmlWriter.Create(sw, xmlSettings);
            // Stays empty only if the try block throws, and then it is never used because the
            // exception is rethrown.
            string xmlText = "";

            // Order matters: both roots must be open before properties, providers and items are
            // written inside them.
            try
            {
                // Root Node
                WriteApplicationRoot(xmlWriter, "http://www.sap.com/cof/ao/powerpoint/application");
                WritePluginRoot(xmlWriter, "http://www.sap.com/cof/ao/powerpoint/application");

                // serializes the application properties
                WriteApplicationProperties(xmlWriter);

                // Serializes the backend data provider
                WriteDataProviders(xmlWriter);

                // serializes the items
                WriteDocumentItems(xmlWriter);

                // These two end elements close the elements still open after the writes above,
                // innermost first; every write in between must leave its own elements balanced or
                // the wrong elements would be closed here.
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();
                // Closing flushes the buffered writer into sw, which must happen before
                // sw.ToString() is called.
                xmlWriter.Close();

                xmlText = sw.ToString();
                sw.Close();
            }
            catch (Exception)
            {
                // On any failure both writers are closed and the original exception is rethrown,
                // so no partial XML is returned and the session namespace manager is left
                // unchanged.
                xmlWriter.Close();
                sw.Close();
                throw;
            }

            //add the namespace manager to the resulting outer xml
            XmlDocument xmlDoc = new XmlDocument();

            // The written text is loaded again through the fortified reader factory so that XPath
            // can run over it with a name table that matches the namespace manager built below.
            using (XmlReader xmlReader = FortifiedXmlReaderFactory.Create(new StringReader(xmlText)))
            {
                xmlDoc.Load(xmlReader);
            }

            // The manager is bound to this document's name table and maps the ppt prefix to the
            // application namespace; storing it in the session replaces any manager set by an
            // earlier Serialize or Deserialize, and GetNodeInXmlDocument reads it from there, so
            // this must come before that call.
            var namespaceManager = new XmlNamespaceManager(xmlDoc.NameTable);
            namespaceManager.AddNamespace("ppt", "http://www.sap.com/cof/ao/powerpoint/application");
            PaSession.Instance.XmlNamespaceManager = namespaceManager;
          
            // The "//" XPath finds the first dramevel.ip.bi.pioneer element anywhere in the
            // document. If none exists, null is passed to AppendPluginVersion.
            XmlNode startElement = GetNodeInXmlDocument(xmlDoc, "dramevel.ip.bi.pioneer");
            AppendPluginVersion(startElement);

            // Returns the reloaded document's XML, including whatever AppendPluginVersion added,
            // rather than the raw writer text.
            return xmlDoc.OuterXml;
        }


        /// <summary>
        /// Deserializes the complete file and refreshes the complete application database 
        /// </summary>
        /// <param name="serializedData">The string containing the xml representation of the application</param>
        public override void Deserialize(string serializedData)
        {
            // Null or empty input leaves the application untouched and raises no message.
            if (string.IsNullOrEmpty(serializedData))
                return;

            try
            {
                XmlDocument document = new XmlDocument();
                XmlElement startElement;

                //read in xml data using a fortified xmlreader that nulls the externalResolver to prevent XXE attacks
                using (XmlReader xmlReader = FortifiedXmlReaderFactory.Create(new StringReader(serializedData)))
                {
                    // Malformed XML throws here and lands in the general catch below, which closes
                    // the presentation and reports an error message.
                    document.Load(xmlReader);

                    //get startnode from doc
                    startElement = GetStartNodeForDeserialization(document);
                }

                // A document without a ppt:dramevel.ip.bi.pioneer element is ignored without any
                // message.
                if (startElement == null)
                {
                    return;
                }

                // ReadVersionNumber is given the start element and 1; the version check right
                // after reads mApplication.LoadDocumentVersion, so it must run after this call.
                ReadVersionNumber(startElement, 1);
                // A load version above GetDocVersionMax only logs the version and raises warning
                // message 107010; loading continues with the remaining steps.
                if (mApplication.LoadDocumentVersion > mApplication.GetDocVersionMax())
                {
                    CoLogger.Write("LoadDocumentVersion: " + mApplication.LoadDocumentVersion, CoLogger.Severity.Information, null);
                    int iMessageId = 107010;
                    var msgConfig = new CoMessengerConfig(dramevel.ip.bi.pioneer.common.commands.CoeMessageType.Warning, iMessageId);
                    CoSession.Instance.Messenger.Add(msgConfig, null);
                }

                // De-serializes the application properties
                ReadApplicationProperties(startElement);

                // De-serializes all the system info providers
                XmlNode systemInfoListNode = startElement.SelectSingleNode("//ppt:SystemInfoProviders", PaSession.Instance.XmlNamespaceManager);
                // The leading // in the XPath searches the whole document, not only below
                // startElement, and takes the first match; a missing section is skipped.
                if (systemInfoListNode != null)
                {
                    mApplication.DataProviderManager.DeserializeSystemInfoProvidersNode(systemInfoListNode as XmlElement);
                }

                // De-serializes all the DataProviders
                XmlNode dataproviderListNode = startElement.SelectSingleNode("//ppt:DataProviders", PaSession.Instance.XmlNamespaceManager);
                // Data providers are restored before items because ReadDocumentItems resolves each
                // item's provider through GetDataProvider by key.
                if (null != dataproviderListNode)
                {
                    mApplication.DataProviderManager.DeserializeDataProvidersNode(dataproviderListNode as XmlElement);
                }

                // De-Serializes all items
                XmlNode lItems = startElement.SelectSingleNode("//ppt:Items", PaSession.Instance.XmlNamespaceManager);
                // Items are read with the session namespace manager stored by
                // GetStartNodeForDeserialization, since every child lookup uses the ppt prefix.
                if (null != lItems)
                {
                    ReadDocumentItems(lItems, PaSession.Instance.XmlNamespaceManager);
                }
            }
            catch (CoException)
            {
                // A CoException calls Presentation.Close(false) and is then rethrown to the
                // caller.
                mApplication.Presentation.Close(false);
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception, including XML parse errors and conversion errors raised in
                // ReadDocumentItems, also closes the presentation but is turned into an error
                // message instead of being rethrown, so the caller returns normally.
                mApplication.Presentation.Close(false);
                PaSession.Instance.Messenger.Add(new CoMessengerConfig(dramevel.ip.bi.pioneer.common.commands.CoeMessageType.Error, ex), null);
            }
        }

        /// <summary>
        /// Finds the element Deserialize starts from and, as a side effect, stores a namespace
        /// manager for the ppt prefix in the session; every later ppt: lookup in Deserialize
        /// depends on that. A null document returns null before the session is touched.
        /// </summary>
        private XmlElement GetStartNodeForDeserialization(XmlDocument iXmlDocument)
        {
            if (iXmlDocument == null)
                return null;

            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(iXmlDocument.NameTable);
            namespaceManager.AddNamespace("ppt", "http://www.sap.com/cof/ao/powerpoint/application");
            PaSession.Instance.XmlNamespaceManager = namespaceManager;

            // The // prefix matches the element at any depth; if nothing matches, null is returned
            // and Deserialize stops without loading anything.
            string startPath = "//ppt:dramevel.ip.bi.pioneer";

            return iXmlDocument.SelectSingleNode(startPath, namespaceManager) as XmlElement;
        }

        /// <summary>
        /// Builds //ppt:name from iNodeName and returns the first match anywhere in the document,
        /// or null; for example "Items" gives //ppt:Items. It uses the session's namespace manager,
        /// so one mapping the ppt prefix must already be stored, as Serialize does just before
        /// calling it. A null document or empty name returns null.
        /// </summary>
        private XmlNode GetNodeInXmlDocument(XmlDocument iXmlDocument, string iNodeName)
        {
            if (iXmlDocument == null)
                return null;

            if (string.IsNullOrEmpty(iNodeName))
                return null;

            // Get the element representing the application node
            string xPath = string.Format("//ppt:{0}", iNodeName);
            return iXmlDocument.SelectSingleNode(xPath, PaSession.Instance.XmlNamespaceManager);
        }

        /// <summary>
        /// This method writes all the items of document into an XMLWriter 
        /// object by traversing hash table that holds all Generic items of the application.
        /// </summary>
        /// <param name="lXmlWriter"> the ppt xmlWriter</param>
        private void WriteDocumentItems(XmlWriter lXmlWriter)
        {
            // creates the items element
            lXmlWriter.WriteStartElement("Items");

            // One Item element is written per entry of the item manager, in the order that
            // Items.Values enumerates them.
            foreach (PaDpItemBase item in mApplication.ItemManager.Items.Values)
            {
                // start item element
                lXmlWriter.WriteStartElement("Item");

                // The runtime class name is written as Type, and ReadDocumentItems compares it as
                // a literal string, so renaming an item class makes saved items of that type
                // unreadable.
                lXmlWriter.WriteElementString("Type", item.GetType().Name);
                // The type checks are separate if statements, not else-if, so an item matching
                // more than one type would have each matching block written.
                if (item is PaDpTableItem)
                {
                    PaDpTableItem tableItem = (PaDpTableItem)item;

                    WriteGridItem(lXmlWriter, tableItem);

                    // Tables store their key as GeneratedKey and write no Key element;
                    // ReadDocumentItems relies on that absence to choose its table branch.
                    lXmlWriter.WriteElementString("GeneratedKey", item.Key);
                    // IsSplit is written under the name IsSplitted and parsed back with
                    // Convert.ToBoolean.
                    lXmlWriter.WriteElementString("IsSplitted", tableItem.IsSplit.ToString());
                    lXmlWriter.WriteElementString("MaxRows", tableItem.MaxRows.ToString());
                    lXmlWriter.WriteElementString("MaxCols", tableItem.MaxCols.ToString());
                    lXmlWriter.WriteElementString("HeaderRows", tableItem.HeaderRows.ToString());

                    lXmlWriter.WriteStartElement("TableKeys");

                    // Every key of the table is written in order, and reading rebuilds the list in
                    // the same order.
                    foreach (string tableKey in tableItem.TableKeys)
                    {
                        lXmlWriter.WriteElementString("TableKey", tableKey);
                    }
                    // end of TableKeys element
                    lXmlWriter.WriteEndElement();
                }
                // Charts write Grid first, then Key, KeyPpt and the chart's ShapeIndex as Index,
                // which ReadDocumentItems passes back to the chart constructor.
                if (item is PaDpChartItem)
                {
                    PaDpChartItem chartItem = item as PaDpChartItem;

                    WriteGridItem(lXmlWriter, item as PaDpItemBase);

                    lXmlWriter.WriteElementString("Key", item.Key);
                    lXmlWriter.WriteElementString("KeyPpt", item.KeyPpt);

                    lXmlWriter.WriteElementString("Index", chartItem.Chart.ShapeIndex.ToString());
                }

                // Info fields write no Grid; the field type is stored as its integer value and
                // cast back to the enum on reading.
                if (item is PaDpInfoFieldItem)
                {
                    PaDpInfoFieldItem infoItem = (PaDpInfoFieldItem)item;

                    lXmlWriter.WriteElementString("Key", infoItem.Key);
                    lXmlWriter.WriteElementString("KeyPpt", infoItem.KeyPpt);
                    lXmlWriter.WriteElementString("InfoFieldType", Convert.ToInt32(infoItem.InfoFieldType).ToString());
                    lXmlWriter.WriteElementString("MetaShapeKey", infoItem.ShapeMetaKey.ToString());
                    lXmlWriter.WriteElementString("LabelChangedByUser", infoItem.LabelChangedByUser.ToString());
                }

                // DataProviderKey is written only when the model object is a data provider;
                // ReadDocumentItems skips any Item without it. This element is a direct child of
                // Item, separate from the one inside Grid.
                if (item.ModelObject is ICrDataProvider)
                {
                    ICrDataProvider provider = (ICrDataProvider)item.ModelObject;
                    lXmlWriter.WriteElementString("DataProviderKey", provider.Key.StringValue);
                }

                // close item element
                lXmlWriter.WriteEndElement();
            }

            // creates the items element
            lXmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Rebuilds items from the Items element and adds each to the item manager. An Item is used
        /// only if it has a direct DataProviderKey child; with a Key it becomes a chart or info
        /// field by its Type text, and without a Key it is treated as a table. Construction
        /// failures are swallowed and the item is skipped, but conversion errors on values read
        /// outside those try blocks, such as a non-numeric chart Index or InfoFieldType, end the
        /// whole Deserialize call through its general catch.
        /// </summary>
        private void ReadDocumentItems(XmlNode lItems, XmlNamespaceManager iNsmgr)
        {
            foreach (XmlNode item in lItems.ChildNodes)
            {
                XmlNode dataproviderKey = item.SelectSingleNode("ppt:DataProviderKey", iNsmgr);

                if (dataproviderKey != null)
                {
                    // The provider is looked up by key, so Deserialize must have restored the
                    // providers before this runs.
                    ICrDataProvider provider = mApplication.DataProviderManager.GetDataProvider(dataproviderKey.InnerText);

                    XmlNode type = item.SelectSingleNode("ppt:Type", iNsmgr);
                    XmlNode key = item.SelectSingleNode("ppt:Key", iNsmgr);
                    XmlNode keyPpt = item.SelectSingleNode("ppt:KeyPpt", iNsmgr);

                    // A Key present means chart or info field; tables write only GeneratedKey, so
                    // they fall through to the else branch.
                    if (null != key)
                    {
                        // Both chart type names are rebuilt as PaDpChartItem.
                        if (type.InnerText == "PaDpChartItem" || type.InnerText == "PaDpChart2010Item")
                        {
                            XmlNode nodeIndex = item.SelectSingleNode("ppt:Index", iNsmgr);

                            // -1 is passed to the constructor when no Index element exists.
                            int chartIndex = -1;
                            if (nodeIndex != null)
                            {
                                chartIndex = Convert.ToInt32(nodeIndex.InnerText);
                            }

                            // Any failure while constructing, reading the grid or adding drops
                            // only this chart; later items still load.
                            try
                            {
                                PaDpChartItem chartItem = new PaDpChartItem(provider, key.InnerText, keyPpt.InnerText, chartIndex);
                                XmlNode gridNode = item.SelectSingleNode("ppt:Grid", iNsmgr);
                                if (gridNode != null)
                                {
                                    ReadGridItem(gridNode, chartItem);
                                }

                                mApplication.ItemManager.AddItem(chartItem);
                            }
                            catch (Exception)
                            {
                                // a chart item that cannot be recreated is skipped
                            }
                        }
                        else if (type.InnerText == "PaDpInfoFieldItem")
                        {
                            XmlNode infoFieldType = item.SelectSingleNode("ppt:InfoFieldType", iNsmgr);
                            XmlNode metaShapeKey = item.SelectSingleNode("ppt:MetaShapeKey", iNsmgr);
                            XmlNode labelChanged = item.SelectSingleNode("ppt:LabelChangedByUser", iNsmgr);

                            // These conversions run outside the try, so a missing or malformed
                            // value throws out of this method rather than skipping the item.
                            CreInfoFieldType fieldType = (CreInfoFieldType)Convert.ToInt32(infoFieldType.InnerText);
                            bool labelChangedByUser = Convert.ToBoolean(labelChanged.InnerText);
               
                            try
                            {
                                PaDpInfoFieldItem fieldItem = new PaDpInfoFieldItem(provider, fieldType, key.InnerText, keyPpt.InnerText, metaShapeKey.InnerText, labelChangedByUser);
                                mApplication.ItemManager.AddItem(fieldItem);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else if (type.InnerText == "PaDpTableItem")
                    {
                        XmlNode generatedKey = item.SelectSingleNode("ppt:GeneratedKey", iNsmgr);
                        // Only TableKey elements directly under TableKeys are collected, in
                        // document order.
                        XmlNodeList tableKeyList = item.SelectNodes("ppt:TableKeys/ppt:TableKey", iNsmgr);
                        XmlNode isSplitted = item.SelectSingleNode("ppt:IsSplitted", iNsmgr);
                        XmlNode maxRows = item.SelectSingleNode("ppt:MaxRows", iNsmgr);
                        XmlNode maxCols = item.SelectSingleNode("ppt:MaxCols", iNsmgr);
                        XmlNode headerRows = item.SelectSingleNode("ppt:HeaderRows", iNsmgr);


                        // A table without any stored keys is skipped.
                        if (null != tableKeyList && tableKeyList.Count > 0)
                        {
                            List<string> tableKeys = new List<string>();
                            foreach (XmlNode tableKeyElement in tableKeyList)
                            {
                                tableKeys.Add(tableKeyElement.InnerText);
                            }

                            if (tableKeys.Count > 0)
                            {
                                try
                                {
                                    // All table values are converted inside the try, so a bad
                                    // number or boolean skips just this table.
                                    PaDpTableItem tableItem = new PaDpTableItem(provider, generatedKey.InnerText, tableKeys, Convert.ToBoolean(isSplitted.InnerText), Convert.ToInt32(maxRows.InnerText), Convert.ToInt32(maxCols.InnerText), Convert.ToInt32(headerRows.InnerText));

                                    XmlNode gridNode = item.SelectSingleNode("ppt:Grid", iNsmgr);
                                    if (gridNode != null)
                                    {
                                        ReadGridItem(gridNode, tableItem);
                                    }

                                    mApplication.ItemManager.AddItem(tableItem);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Copies a Grid element's values onto an already constructed table or chart item. iItem is
        /// cast to CrModelItem and CrModelItemDataProvider; a failing cast is caught by the outer
        /// handler. The three optional display values are each read in their own try, so one bad
        /// value does not stop the rest, and the outer catch logs and swallows any other failure,
        /// so callers' own try blocks do not see grid errors.
        /// </summary>
        internal void ReadGridItem(XmlNode iItemNode, CrModelItemGrid iItem)
        {
            try
            {
                string iKey = CoUtils.GetNodeValueAsString(iItemNode, "Key");

                string iDescription = null;
                iDescription = CoUtils.GetNodeValueAsString(iItemNode, "Description");

                string iShapeId = CoUtils.GetNodeValueAsString(iItemNode, "ShapeId");
                if (!string.IsNullOrEmpty(iShapeId))
                {
                    int id;
                    int.TryParse(iShapeId, out id);
                }
                string iDataProviderKey = null;
                iDataProviderKey = CoUtils.GetNodeValueAsString(iItemNode, "DataProviderKey");

                ((CrModelItem)iItem).Description.StringValue = iDescription;
                // On a miss, a new CrDataProvider with the stored key is created and registered
                // with the data provider manager, so the item always has a provider assigned.
                ICrDataProvider iDataProvider = mApplication.DataProviderManager.GetDataProvider(iDataProviderKey);
                if (iDataProvider == null)
                {
                    iDataProvider = new CrDataProvider(mApplication.DataProviderManager, iDataProviderKey);
                    mApplication.DataProviderManager.AddDataProvider(iDataProvider);
                }

                ((CrModelItemDataProvider)iItem).AssignDataProvider(iDataProvider);

                try
                {
                    iShapeId = CoUtils.GetNodeValueAsString(iItemNode, "DisplayRepeatedTexts");
                    bool b;
                    // Applied only when present and parseable as a boolean; otherwise the item
                    // keeps its current setting.
                    if (!string.IsNullOrEmpty(iShapeId) && bool.TryParse(iShapeId, out b))
                    {
                        iItem.DisplayRepeatedTexts.BoolValue = b;
                    }
                }
                catch (Exception ex2)
                {
                    if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    {
                        CoLogger.Write("DisplayRepeatedTexts xml:" + iItemNode.InnerText, CoLogger.Severity.Verbose, null);
                    }

                    CoLogger.Write("Could not read DisplayRepeatedTexts property", ex2, CoLogger.Severity.Error, null);
                }

                try
                {
                    iShapeId = CoUtils.GetNodeValueAsString(iItemNode, "NumberOfNewLines");
                    int iValue;
                    if (!string.IsNullOrEmpty(iShapeId) && int.TryParse(iShapeId, out iValue))
                    {
                        // Example: a stored 2500 becomes 1000 with a warning when the legacy
                        // new-lines mode is on; with it off, 2500 is kept. Values up to 1000 are
                        // never changed.
                        bool iLegacyMode = (new NewLinesConfiguration()).UseNewLinesLegacyMode.Value;
                        if (iValue > 1000 && iLegacyMode)
                        {
                            CoLogger.Write("NumberOfNewLines in presentation was " + iValue + " which is above MAX_NUMBER_OF_NEW_LINES of " + 1000, CoLogger.Severity.Warning, null);
                            iValue = 1000;
                        }
                        // The value is assigned whether or not it was capped.
                        iItem.NumberOfNewLines.IntegerValue = iValue;
                    }
                }
                catch (Exception ex2)
                {
                    if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    {
                        CoLogger.Write("NumberOfNewLines xml:" + iItemNode.InnerText, CoLogger.Severity.Verbose, null);
                    }

                    CoLogger.Write("Could not read NumberOfNewLines property", ex2, CoLogger.Severity.Error, null);
                }

                try
                {
                    iShapeId = CoUtils.GetNodeValueAsString(iItemNode, "DisplayScalingUnitsInHeader");
                    // Like the other optional values, this one is applied only when present and
                    // parseable.
                    if (!string.IsNullOrEmpty(iShapeId) && bool.TryParse(iShapeId, out var iValue))
                    {
                        iItem.DisplayScalingUnitsInHeader.BoolValue = iValue;
                    }
                }
                catch (Exception ex2)
                {
                    if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    {
                        CoLogger.Write("DisplayScalingUnitsInHeader xml:" + iItemNode.InnerText, CoLogger.Severity.Verbose, null);
                    }

                    CoLogger.Write("Could not read DisplayScalingUnitsInHeader property", ex2, CoLogger.Severity.Error, null);
                }
            }
            catch (Exception ex)
            {
                // At verbose level the Grid element's text is logged before the error itself.
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write("xml:" + iItemNode.InnerText, CoLogger.Severity.Verbose, null);
                }
                CoLogger.Write("Could not read grid properties", ex, CoLogger.Severity.Error, null);
            }
        }


        /// <summary>
        /// Each Table Item will have different shape, this method's task is 
        /// to recreate the grid item from the stored inf
        /// </summary>
        /// <param name="node"></param>
        public override void ReadItem(XmlNode node)
        {
            List<bool> slideDeletedList = new List<bool>();


            // node is expected to be the Items fragment written by WriteItemInternal: its first
            // child is the Item element, and its DataProvider child holds the provider key, whose
            // InnerText is used for the lookup. Unlike ReadDocumentItems, all paths here are
            // unprefixed. Without a DataProvider child, the node is ignored.
            XmlNode dataProviderElement = node.SelectSingleNode("DataProvider");
            if (null != dataProviderElement)
            {
                ICrDataProvider dataProvider = mApplication.DataProviderManager.GetDataProvider(dataProviderElement.InnerText);

                XmlNode type = node.FirstChild.SelectSingleNode("Type");
                XmlNode key = node.FirstChild.SelectSingleNode("Key");
                XmlNode keyPpt = node.FirstChild.SelectSingleNode("KeyPpt");
                XmlNode slideIndex = node.FirstChild.SelectSingleNode("SlideIndex");
                // SlideDeleted is read as a required value, so a missing element throws here;
                // every branch of WriteItemInternal writes it at Item level.
                bool slideDeleted = Convert.ToBoolean(node.FirstChild.SelectSingleNode("SlideDeleted").InnerText);


                // As in ReadDocumentItems, a Key present selects chart or info field, and its
                // absence selects table.
                if (null != key)
                {
                    if (type.InnerText == "PaDpChartItem" || type.InnerText == "PaDpChart2010Item")
                    {
                        XmlNode nodeIndex = node.FirstChild.SelectSingleNode("Index");

                        int chartIndex = -1;

                        if (nodeIndex != null)
                        {
                            chartIndex = Convert.ToInt32(nodeIndex.InnerText);
                        }

                        PaDpChartItem chart = null;

                        // The chart is first rebuilt against its existing shape from Key, KeyPpt
                        // and Index.
                        try
                        {

                            chart = new PaDpChartItem(dataProvider, key.InnerText, keyPpt.InnerText, chartIndex);
                            

                        }
                        catch (Exception)
                        {
                            //if an chart item cannot be recreated, the corresponding shape will be removed from ppt and chart will be recreated.
                            
                            IPaPptShape shapeWithoutItem = PaSession.Instance.PptApplication.ActivePresentation.GetShape(keyPpt.InnerText);
                            // The slide is taken before Delete because it comes from the shape
                            // being removed. Exceptions thrown anywhere in this fallback are not
                            // caught and propagate out of ReadItem.
                            IPaPptSlide slide = shapeWithoutItem.Slide;
                            shapeWithoutItem.Delete();
                            chart = new PaDpChartItem(dataProvider, null, key.InnerText, slide, false);

                            // Each stored setting is applied only when its element exists; a
                            // fragment lacking one leaves the new chart's default for that
                            // setting.
                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_STYLE");
                            if (null != nodeIndex)
                            {
                                int chartStyle = Convert.ToInt32(nodeIndex.InnerText);
                                chart.ChartStyle = chartStyle;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_TYPE");
                            if (null != nodeIndex)
                            {
                                // Enum values are parsed by name, matching the ToString output
                                // that WriteItemInternal stores; an unknown name throws
                                // ArgumentException.
                                PaConstants.PaChartType chartType = (PaConstants.PaChartType)Enum.Parse(typeof(PaConstants.PaChartType), nodeIndex.InnerText);
                                chart.ChartType = chartType;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_SERIES_NAME_LEVEL");
                            if (null != nodeIndex)
                            {
                                CrChartSeriesNameLevel chartSeriesNameLevel = (CrChartSeriesNameLevel)Enum.Parse(typeof(CrChartSeriesNameLevel), nodeIndex.InnerText);
                                chart.SeriesNameLevel = chartSeriesNameLevel;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_CATEGORY_LABEL_LEVEL");
                            if (null != nodeIndex)
                            {
                                CrChartCategoryLabelLevel chartCategoryLabelLevel = (CrChartCategoryLabelLevel)Enum.Parse(typeof(CrChartCategoryLabelLevel), nodeIndex.InnerText);
                                chart.CategoryLabelLevel = chartCategoryLabelLevel;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_COLOR");
                            if (null != nodeIndex)
                            {
                                int chartColor = Convert.ToInt32(nodeIndex.InnerText);
                                chart.ChartColor = chartColor;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_PLOT_BY");
                            if (null != nodeIndex)
                            {
                                CrChartPlotByType chartPlotBy = (CrChartPlotByType)Enum.Parse(typeof(CrChartPlotByType), nodeIndex.InnerText);
                                chart.PlotBy = chartPlotBy;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_LEGEND_POSITION");
                            if (null != nodeIndex)
                            {
                                CrChartLegendPosition chartLegendPosition = (CrChartLegendPosition)Enum.Parse(typeof(CrChartLegendPosition), nodeIndex.InnerText);
                                chart.LegendPosition = chartLegendPosition;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_AUTOSCALING");
                            if (null != nodeIndex)
                            {
                                // Convert.ToBoolean accepts the "True"/"False" text that
                                // bool.ToString writes.
                                bool chartAutoScaling = Convert.ToBoolean(nodeIndex.InnerText);
                                chart.AutoScaling = chartAutoScaling;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_TITLE_TEXT");
                            if (null != nodeIndex)
                            {
                                string chartTitle = nodeIndex.InnerText;
                                chart.ChartTitle = chartTitle;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_DEPTH_PERCENT");
                            if (null != nodeIndex)
                            {
                                int chartDepth = Convert.ToInt32(nodeIndex.InnerText);
                                chart.DepthPercent = chartDepth;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_ELEVATION");
                            if (null != nodeIndex)
                            {
                                int chartElevation = Convert.ToInt32(nodeIndex.InnerText);
                                chart.Elevation = chartElevation;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_GAP_DEPTH");
                            if (null != nodeIndex)
                            {
                                int chartGapDepth = Convert.ToInt32(nodeIndex.InnerText);
                                chart.GapDepth = chartGapDepth;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_HAS_DATA_TABLE");
                            if (null != nodeIndex)
                            {
                                bool hasDataTable = Convert.ToBoolean(nodeIndex.InnerText);
                                chart.HasDataTable = hasDataTable;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_HAS_LEGEND");
                            if (null != nodeIndex)
                            {
                                bool hasLegend = Convert.ToBoolean(nodeIndex.InnerText);
                                chart.HasLegend = hasLegend;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_HAS_PIVOT_FIELDS");
                            if (null != nodeIndex)
                            {
                                bool hasPivotField = Convert.ToBoolean(nodeIndex.InnerText);
                                chart.HasPivotFields = hasPivotField;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_HAS_TITLE");
                            if (null != nodeIndex)
                            {
                                bool hasTitle = Convert.ToBoolean(nodeIndex.InnerText);
                                chart.HasTitle = hasTitle;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_HEIGHT_PERCENT");
                            if (null != nodeIndex)
                            {
                                int heightPercent = Convert.ToInt32(nodeIndex.InnerText);
                                chart.HeightPercent = heightPercent;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_PLOT_VISIBLE_ONLY");
                            if (null != nodeIndex)
                            {
                                bool plotVisibleOnly = Convert.ToBoolean(nodeIndex.InnerText);
                                chart.PlotVisibleOnly = plotVisibleOnly;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_SIZE_WITH_WINDOW");
                            if (null != nodeIndex)
                            {
                                bool chartSizeWithWindow = Convert.ToBoolean(nodeIndex.InnerText);
                                chart.SizeWithWindow = chartSizeWithWindow;
                            }

                            nodeIndex = node.FirstChild.SelectSingleNode("CHART_WALLS_AND_GRIDLINES_2D");
                            if (null != nodeIndex)
                            {
                                bool wallsAndGridlines2D = Convert.ToBoolean(nodeIndex.InnerText);
                                chart.WallsAndGridlines2D = wallsAndGridlines2D;
                            }

                        }

                        // Grid restoring and adding to the item manager are logged on failure
                        // instead of thrown; chart here is whichever of the two constructions
                        // succeeded.
                        try
                        {

                            XmlNode gridNode = node.FirstChild.SelectSingleNode("Grid");
                            if (gridNode != null)
                            {
                                ReadGridItem(gridNode, chart);
                            }

                            mApplication.ItemManager.AddItem(chart);
                        }
                        catch (Exception ex2)
                        {
                            // The log names the item by its KeyPpt and Type text.
                            CoLogger.Write("Deserialize item '" + keyPpt.InnerText + "/" + type.InnerText + "' failed. " + ex2.Message, CoLogger.Severity.Error, null);
                        }
                    }
                    else if (type.InnerText == "PaDpInfoFieldItem")
                    {
                        XmlNode infoFieldType = node.FirstChild.SelectSingleNode("InfoFieldType");
                        XmlNode metaShapeKey = node.FirstChild.SelectSingleNode("MetaShapeKey");
                        XmlNode labelChanged = node.FirstChild.SelectSingleNode("LabelChangedByUser");

                        // Type and flag conversions happen before the try, so malformed values
                        // throw out of ReadItem; only construction and adding are logged on
                        // failure.
                        CreInfoFieldType fieldType = (CreInfoFieldType)Convert.ToInt32(infoFieldType.InnerText);
                        bool labelChangedByUser = Convert.ToBoolean(labelChanged.InnerText);


                        try
                        {

                            PaDpInfoFieldItem fieldItem = new PaDpInfoFieldItem(dataProvider, fieldType, key.InnerText, keyPpt.InnerText, metaShapeKey.InnerText, labelChangedByUser);
                            mApplication.ItemManager.AddItem(fieldItem);

                        }
                        catch (Exception ex2)
                        {
                            CoLogger.Write("Deserialize item '" + keyPpt.InnerText + "/" + type.InnerText + "' failed. " + ex2.Message, CoLogger.Severity.Error, null);
                        }
                    }
                }
                else if (type.InnerText == "PaDpTableItem")
                {
                    XmlNode generatedKey = node.FirstChild.SelectSingleNode("GeneratedKey");
                    // TableKeys/TableKey picks only the key elements, skipping the SlideDeleted
                    // and SlideIndex elements that WriteItemInternal interleaves with them.
                    // Example: two keys written as six children yield a two-entry list.
                    XmlNodeList tableKeyList = node.FirstChild.SelectNodes("TableKeys/TableKey");
                    XmlNode isSplitted = node.FirstChild.SelectSingleNode("IsSplitted");
                    XmlNode maxRows = node.FirstChild.SelectSingleNode("MaxRows");
                    XmlNode maxCols = node.FirstChild.SelectSingleNode("MaxCols");
                    XmlNode headerRows = node.FirstChild.SelectSingleNode("HeaderRows");

                    if (null != tableKeyList && tableKeyList.Count > 0)
                    {
                        List<string> tableKeys = new List<string>();
                        for (int i = 0; i < tableKeyList.Count; i++)
                        {
                            tableKeys.Add(tableKeyList[i].InnerText);
                        }

                       

                        if (tableKeys.Count > 0)
                        {
                            // The table is constructed outside the try, so conversion or
                            // constructor failures propagate; only grid reading and adding are
                            // logged.
                            PaDpTableItem tableItem = new PaDpTableItem(dataProvider, generatedKey.InnerText, tableKeys, Convert.ToBoolean(isSplitted.InnerText), Convert.ToInt32(maxRows.InnerText), Convert.ToInt32(maxCols.InnerText), Convert.ToInt32(headerRows.InnerText));

                            try
                            {

                                XmlNode gridNode = node.FirstChild.SelectSingleNode("Grid");
                                if (gridNode != null)
                                {
                                    ReadGridItem(gridNode, tableItem);
                                }

                                mApplication.ItemManager.AddItem(tableItem);
                            }
                            catch (Exception ex2)
                            {
                                CoLogger.Write("Deserialize item '" + keyPpt.InnerText + "/" + type.InnerText + "' failed. " + ex2.Message, CoLogger.Severity.Error, null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one Grid element with key, description, provider key and four display settings,
        /// which ReadGridItem consumes on load. iGrid.DataProvider is dereferenced, so the grid
        /// must have a provider assigned before it is written.
        /// </summary>
        public void WriteGridItem(XmlWriter writer, CrModelItemGrid iGrid)
        {
            //StartElement Grid
            writer.WriteStartElement("Grid");

            writer.WriteElementString("Key", iGrid.Key.StringValue);
            writer.WriteElementString("Description", iGrid.Description.StringValue);
            writer.WriteElementString("DataProviderKey", iGrid.DataProvider.Key.StringValue);
            writer.WriteElementString("DisplayRepeatedTexts", iGrid.DisplayRepeatedTexts.BoolValue.ToString());
            writer.WriteElementString("NumberOfNewLines", iGrid.NumberOfNewLines.IntegerValue.ToString());
            writer.WriteElementString("DisplayScalingUnitsInHeader", iGrid.DisplayScalingUnitsInHeader.BoolValue.ToString());
            writer.WriteElementString("WrapHeaderTextWithLinebreak", iGrid.WrapHeaderTextWithLinebreak.BoolValue.ToString());
          
            //EndElement Grid
            writer.WriteEndElement();
        }

        public override void WriteItem(XmlWriter writer, ICrModelItem modelItem)
        {
            // Only PaDpItemBase items are supported; any other ICrModelItem fails the cast with
            // InvalidCastException.
            WriteItemInternal(writer, (PaDpItemBase)modelItem);
        }

        /// <summary>
        /// Writes one item as an Items element holding a single Item followed by a DataProvider
        /// element, the shape ReadItem expects. Compared with WriteDocumentItems, it adds
        /// SlideIndex and SlideDeleted flags and, for charts, every CHART_* setting, and it puts
        /// the provider key in its own DataProvider element instead of inside Item.
        /// </summary>
        private void WriteItemInternal(XmlWriter iWriter, PaDpItemBase iModelItem)
        {
            // Reassigned by each type block; stays false for an item that matches none of them.
            bool iSlideDeleted = false;

            // start Items element
            iWriter.WriteStartElement("Items");

            // first start Item element
            iWriter.WriteStartElement("Item");

            iWriter.WriteElementString("Type", iModelItem.GetType().Name);

            if (iModelItem is PaDpTableItem)
            {
                PaDpTableItem tableItem = (PaDpTableItem)iModelItem;

                WriteGridItem(iWriter, tableItem);

                iWriter.WriteElementString("GeneratedKey", iModelItem.Key);
                iWriter.WriteElementString("SlideIndex", iModelItem.SlideIndex.ToString());
                iWriter.WriteElementString("IsSplitted", tableItem.IsSplit.ToString());
                iWriter.WriteElementString("MaxRows", tableItem.MaxRows.ToString());
                iWriter.WriteElementString("MaxCols", tableItem.MaxCols.ToString());
                iWriter.WriteElementString("HeaderRows", tableItem.HeaderRows.ToString());

                //Checks if the first slide exists in the tableKeys list
                iSlideDeleted = !PaHelper.SlideExists(tableItem.TableKeys[0]);

                // The item-level flag reflects only the first table key, so TableKeys must have at
                // least one entry or the [0] index throws.
                iWriter.WriteElementString("SlideDeleted", iSlideDeleted.ToString());

                iWriter.WriteStartElement("TableKeys");
                // Each key is followed by its own SlideDeleted flag and slide index, so
                // SlideIndices needs at least as many entries as TableKeys.
                for (int currentKeyIndex = 0; currentKeyIndex < tableItem.TableKeys.Count; currentKeyIndex++)
                {
                    iWriter.WriteElementString("TableKey", tableItem.TableKeys[currentKeyIndex]);
                    iWriter.WriteElementString("SlideDeleted", (!PaHelper.SlideExists(tableItem.TableKeys[currentKeyIndex])).ToString());
                    iWriter.WriteElementString("SlideIndex", tableItem.SlideIndices[currentKeyIndex].ToString());
                }
                // end of TableKeys element
                iWriter.WriteEndElement();
            }

            // Dashboards, Charts and Info Field (Summary)
            if (iModelItem is PaDpChartItem)
            {
                PaDpChartItem chartItem = iModelItem as PaDpChartItem;

                WriteGridItem(iWriter, iModelItem as PaDpItemBase);

                iWriter.WriteElementString("Key", chartItem.Key);
                iWriter.WriteElementString("KeyPpt", chartItem.KeyPpt);
                iWriter.WriteElementString("SlideIndex", chartItem.SlideIndex.ToString());

                // Index is always written as 0 here, whereas WriteDocumentItems stores the chart's
                // ShapeIndex.
                iWriter.WriteElementString("Index", "0");

                // Settings are written with ToString, so enum values appear as names and booleans
                // as True/False, the forms that ReadItem parses back with Enum.Parse and
                // Convert.ToBoolean.
                iWriter.WriteElementString("CHART_STYLE", chartItem.ChartStyle.ToString());
                iWriter.WriteElementString("CHART_TYPE", chartItem.ChartType.ToString());
                iWriter.WriteElementString("CHART_COLOR", chartItem.ChartColor.ToString());
                iWriter.WriteElementString("CHART_CATEGORY_LABEL_LEVEL", chartItem.CategoryLabelLevel.ToString());
                iWriter.WriteElementString("CHART_SERIES_NAME_LEVEL", chartItem.SeriesNameLevel.ToString());
                iWriter.WriteElementString("CHART_PLOT_BY", chartItem.PlotBy.ToString());
                iWriter.WriteElementString("CHART_LEGEND_POSITION", chartItem.LegendPosition.ToString());
                iWriter.WriteElementString("CHART_AUTOSCALING", chartItem.AutoScaling.ToString());
                iWriter.WriteElementString("CHART_TITLE_TEXT", chartItem.ChartTitle);
                iWriter.WriteElementString("CHART_DEPTH_PERCENT", chartItem.DepthPercent.ToString());
                iWriter.WriteElementString("CHART_ELEVATION", chartItem.Elevation.ToString());
                iWriter.WriteElementString("CHART_GAP_DEPTH", chartItem.GapDepth.ToString());
                iWriter.WriteElementString("CHART_HAS_DATA_TABLE", chartItem.HasDataTable.ToString());
                iWriter.WriteElementString("CHART_HAS_LEGEND", chartItem.HasLegend.ToString());
                iWriter.WriteElementString("CHART_HAS_PIVOT_FIELDS", chartItem.HasPivotFields.ToString());
                iWriter.WriteElementString("CHART_HAS_TITLE", chartItem.HasTitle.ToString());
                iWriter.WriteElementString("CHART_HEIGHT_PERCENT", chartItem.HeightPercent.ToString());
                iWriter.WriteElementString("CHART_PLOT_VISIBLE_ONLY", chartItem.PlotVisibleOnly.ToString());
                iWriter.WriteElementString("CHART_SIZE_WITH_WINDOW", chartItem.SizeWithWindow.ToString());
                iWriter.WriteElementString("CHART_WALLS_AND_GRIDLINES_2D", chartItem.WallsAndGridlines2D.ToString());

                // SlideDeleted is true when PaHelper.SlideExists reports no slide for the chart's
                // KeyPpt.
                iSlideDeleted = !PaHelper.SlideExists(iModelItem.KeyPpt);
                iWriter.WriteElementString("SlideDeleted", iSlideDeleted.ToString());
            }

            if (iModelItem is PaDpInfoFieldItem)
            {
                // Info fields again write no Grid; their type is stored as an integer.
                PaDpInfoFieldItem infoItem = (PaDpInfoFieldItem)iModelItem;
                iWriter.WriteElementString("Key", infoItem.Key);
                iWriter.WriteElementString("KeyPpt", infoItem.KeyPpt);
                iWriter.WriteElementString("SlideIndex", iModelItem.SlideIndex.ToString());
                iWriter.WriteElementString("InfoFieldType", Convert.ToInt32(infoItem.InfoFieldType).ToString());
                iWriter.WriteElementString("MetaShapeKey", infoItem.ShapeMetaKey.ToString());
                iWriter.WriteElementString("LabelChangedByUser", infoItem.LabelChangedByUser.ToString());

                iSlideDeleted = !PaHelper.SlideExists(infoItem.KeyPpt);
                iWriter.WriteElementString("SlideDeleted", iSlideDeleted.ToString());
            }

            // first end Item element
            iWriter.WriteEndElement();

            // start DataProvider element
            iWriter.WriteStartElement("DataProvider");

            // Precondition: ModelObject must be an ICrDataProvider, because the cast here is
            // unconditional, unlike the type check in WriteDocumentItems.
            ICrDataProvider provider = (ICrDataProvider)iModelItem.ModelObject;
            iWriter.WriteElementString("DataProviderKey", provider.Key.StringValue);

            // end DataProvider element
            iWriter.WriteEndElement();

            // end Items element
            iWriter.WriteEndElement();
        }
    }
}
