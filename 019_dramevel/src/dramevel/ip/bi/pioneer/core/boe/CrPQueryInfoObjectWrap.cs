/*
 * Reads and rewrites the custom properties and connection of a pQuery InfoObject. Its SI_QUERIES
 * bag holds a query view bag (nameID "0", holding the BICS query view XML) and a bag with nameID
 * "2", whose SI_VALUE is a <pioneer> XML document carrying an exceptionGroup of conditional
 * formattings. UpdateQueryData is the write path: it rewrites the connection from the data source
 * info and builds the new top-level items in a local list. It sets metadata, then swaps the list
 * into mPQuery's items in place of the old SI_QUERIES bag. The readers (QueryView,
 * ConditionalFormattings, GetPqueryRefConnection) walk the same items and take the first matching
 * bag. The exception XML written by CreateConditionalFormattingsXml is what
 * GetConditionalFormattings parses back, so format names and the exception/servicesId layout must
 * stay in step between the two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using BusinessObjects.DSWS.BIPlatform.Desktop;
using DrameVel.Cof.Framework.Utilities;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using JetBrains.Annotations;

namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// mPQuery is the same object passed to the base constructor, cast to pQuery, so every update
    /// method changes that object in place and every getter reads its current state.
    /// </summary>
    internal class CrPQueryInfoObjectWrap : CrInfoObjectWrap, ICrPQuerytInfoObjectWrap
    {
        /// <summary>
        /// Value of SI_TYPE that marks the query view child bag; SetQueryViewBag writes it and
        /// GetPqueryBicsQueryView searches for it.
        /// </summary>
        internal const string QueryViewBagPropertyName = "QueryView";
        internal const string ConditionalFormattingPropertyName = "SI_CONDITIONAL_FORMATTINGS";
        /// <summary>
        /// Stored in Connection.Type as the last step of SetPropertyConnection.
        /// </summary>
        internal const string ConnectionTypePropertyName = "OLAP";
        /// <summary>
        /// SI_TYPE value written into the bag with nameID "2" by SetPioneerBag.
        /// </summary>
        internal const string PioneerBagPropertyName = "Pioneer";
        private readonly pQuery mPQuery;

        public string QueryView
        {
            // Looked up anew on each read from the SI_QUERIES bag; null when no child bag of type
            // QueryView with an SI_VALUE exists.
            get => GetPqueryBicsQueryView();
            set { }
        }

        public CrPQueryConnection Connection
        {
            get
            {
                // Builds a new snapshot on each call, copying only CUID, IsReference and Server;
                // editing the returned object does not change the pQuery, while
                // UpdatePQueryConnection writes values back.
                if (mPQuery.Connection == null)
                {
                    return null;
                }
                return new CrPQueryConnection
                {
                    CUID = mPQuery.Connection.Value,
                    IsReference = mPQuery.Connection.IsReference,
                    Server = mPQuery.Connection.Server
                };
            }
        }

        public Dictionary<string, int> ConditionalFormattings
        {
            // Each access re-reads and re-parses the stored XML and returns a fresh dictionary.
            get => GetConditionalFormattings();
        }
        public CrPQueryInfoObjectWrap(InfoObject infoObject) : base(infoObject)
        {
            // Direct cast: an InfoObject that is not a pQuery throws InvalidCastException here.
            mPQuery = (pQuery) infoObject;
        }

        public Dictionary<string, int> GetConditionalFormattings()
        {
            // Walks SI_QUERIES, then its child with nameID "2" (the bag SetPioneerBag writes),
            // then that child's SI_VALUE string. The breaks limit the search to the first
            // SI_QUERIES bag and its first "2" child; if any level is missing, xml stays null and
            // an empty dictionary is returned.
            string xml = null;
            if (mPQuery.CustomProperties.Items != null)
            {
                foreach (object item in mPQuery.CustomProperties.Items)
                {
                    if (item is CustomProperties && ((CustomProperties)item).nameID == "SI_QUERIES")
                    {
                        foreach (object innerItem in ((CustomProperties) item).Items)
                        {
                            if (innerItem is CustomProperties && ((CustomProperties)innerItem).nameID == "2")
                            {
                                foreach (object valueItem in ((CustomProperties) innerItem).Items)
                                {
                                    if (valueItem is CustomPropertiesString && ((CustomPropertiesString)valueItem).nameID == "SI_VALUE")
                                    {
                                        CustomPropertiesString customPropertiesString = (CustomPropertiesString)valueItem;
                                        xml = customPropertiesString.Value;
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            var cf = new Dictionary<string, int>();
            if (xml != null)
            {
             var xdoc = new XmlDocument();
             // The text is loaded through a reader from FortifiedXmlReaderFactory; text that is
             // not well-formed XML makes Load throw.
             using (var xReader = FortifiedXmlReaderFactory.Create(new System.IO.StringReader(xml)))
             {
              xdoc.Load(xReader);
             }
             // Every exception element in the document contributes one entry keyed by its
             // servicesId. A missing servicesId or format attribute makes the indexer return null
             // so .Value throws NullReferenceException, and a repeated servicesId makes Add throw
             // ArgumentException.
             var exceptions = xdoc.GetElementsByTagName("exception");
             foreach (XmlNode xnode in exceptions)
             {
              string servicesId = xnode.Attributes["servicesId"].Value;
              string format = xnode.Attributes["format"].Value;
              // Codes are 1 by default, 2 for BACKGROUND, 4 for VALUE and 8 for SYMBOL. The checks
              // run in that order and each overwrites the last, so a format such as "VALUE_SYMBOL"
              // ends as 8. CreateConditionalFormattingsXml only writes BACKGROUND, VALUE or
              // SYMBOL, so 1 appears only for other stored formats.
              int formatType = 1;
              if (format.ToUpper().Contains("BACKGROUND"))
              {
                formatType = 2;
              }
              if (format.ToUpper().Contains("VALUE"))
              {
               formatType = 4;
              }
              if (format.ToUpper().Contains("SYMBOL"))
              {
               formatType = 8;
              }
              cf.Add(servicesId, formatType);
             }
            }
            return cf;
        }

        public string GetPqueryRefConnection()
        {
            // Empty string, not null, when there is no SI_CONNECTION bag, when it has no SI_VALUE
            // string, or when it has no items; only the first SI_CONNECTION bag is read.
            string refconnection = "";
            if (mPQuery.CustomProperties.Items != null)
            {
                foreach (object item in mPQuery.CustomProperties.Items)
                {
                    if (item is CustomProperties && ((CustomProperties)item).nameID == "SI_CONNECTION")
                    {
                        CustomProperties customProperties = (CustomProperties)item;
                        if (customProperties.Items == null || customProperties.Items.Length == 0)
                        {
                            // A first SI_CONNECTION bag with no items ends the search with the
                            // empty result; later SI_CONNECTION bags are not tried.
                            break; 
                        }
                        foreach (object valueItem in customProperties.Items)
                        {
                            if (valueItem is CustomPropertiesString &&
                                ((CustomPropertiesString)valueItem).nameID == "SI_VALUE")
                            {
                                CustomPropertiesString customPropertiesString = (CustomPropertiesString)valueItem;
                                refconnection = customPropertiesString.Value;
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            return refconnection;
        }

        public void UpdateQueryData(IDataSourceInfo iDsInfo, [NotNull] CrQueryView iQueryView)
        {
            // Created when missing so the merge at the end can assign its Items.
            if (mPQuery.CustomProperties == null)
            {
                mPQuery.CustomProperties = new CustomProperties();
            }
            // The freshly built top-level items stay in this list until the final merge, so a
            // throw in SetPropertyConnection leaves mPQuery.CustomProperties.Items untouched,
            // though the connection may already be partly rewritten.
            var pinfoPropertyItems = new List<object>();

            var itemShare = new CustomPropertiesBool
            {
                nameID = "SI_SHARE_SETTINGS",
                Value = false
            };
            pinfoPropertyItems.Add(itemShare);
            var cc = new DataSourceConfiguration();
            // When the flag is set and system info is present, the system is refreshed through
            // CrSession.Instance.BoeHandler and its BoeId is stored as
            // SI_ADM_SET_SI_COMMON_CONNECTION. With the flag set but no system info, nothing is
            // added and nothing is logged.
            if (cc.SaveAnalysisViewInCrystalReportsCompatibleFormat.Value)
            {
                if (iDsInfo != null && iDsInfo.SystemInfo != null)
                {
                    // The BoeId stored comes from the refreshed system returned here, not from
                    // iDsInfo.SystemInfo itself.
                    ISystemInfo system = CrSession.Instance.BoeHandler.RefreshSystemFromBoe(iDsInfo.SystemInfo);
                    var commonConnection = new CustomPropertiesInteger
                    {
                        nameID = "SI_ADM_SET_SI_COMMON_CONNECTION",
                        Value = system.BoeId
                    };
                    pinfoPropertyItems.Add(commonConnection);
                    CoLogger.Write(
                        "Pquery saved in Crystal Reports compatible format, BoeId " +
                        system.BoeId,
                        CoLogger.Severity.Verbose, null);
                }
            }
            else
            {
                // Only a Verbose log entry is written on this branch; no common-connection item is
                // added to the list.
                CoLogger.Write(
                    "Pquery saved in NOT Crystal Reports compatible format, BoeId " + iDsInfo.SystemInfo.BoeId,
                    CoLogger.Severity.Verbose, null);
            }

            // SetPropertyConnection runs first and may throw before anything is merged.
            // SetPropertyQueries adds SI_QUERIES to the list before SetPropertyAdditionalState
            // adds SI_ADDITIONAL_STATE, which fixes their order in the stored items.
            SetPropertyConnection(iDsInfo, iQueryView);
            SetPropertyQueries(iDsInfo, iQueryView, pinfoPropertyItems);
            SetPropertyMetaData();
            SetPropertyAdditionalState(pinfoPropertyItems);

            var properties = new List<object>();
            // The new items are appended after the existing ones, and the stored SI_QUERIES bag is
            // replaced by the new one. Other entries may repeat a nameID after several updates;
            // the readers in this class stop at the first match.
            properties.AddRange((mPQuery.CustomProperties.Items ?? new object[0])
                .Where(item => !(item is CustomProperties bag && bag.nameID == "SI_QUERIES")));
            properties.AddRange(pinfoPropertyItems);
            mPQuery.CustomProperties.Items = properties.ToArray();
        }

        public void UpdatePQueryConnection(CrPQueryConnection iConnection)
        {
            // Needs mPQuery.Connection to exist already, either loaded or created by
            // SetPropertyConnection; all four fields are overwritten, including Type, which the
            // Connection getter does not copy.
            mPQuery.Connection.IsReference = iConnection.IsReference;
            mPQuery.Connection.Type = iConnection.Type;
            mPQuery.Connection.Value = iConnection.CUID;
            mPQuery.Connection.Server = iConnection.Server;
        }
        public void UpdateQueryViewXml(string iQueryViewXml)
        {
            if (mPQuery.CustomProperties != null)
            {
                // Only the first SI_QUERIES bag is updated, through the property
                // CrBoeUtil.GetQueryViewProperty returns for it; without such a bag the call
                // changes nothing and reports nothing.
                foreach (object item in mPQuery.CustomProperties.Items)
                {
                    if (item is CustomProperties custom && "SI_QUERIES".Equals(custom.nameID))
                    {
                        CrBoeUtil.GetQueryViewProperty(custom).Value = iQueryViewXml;
                        return;
                    }
                }
            }
        }

        private static void SetPropertyAdditionalState(List<object> iItems)
        {
            // An empty bag carrying only its name and processingProp false, with no child items.
            var c = new CustomProperties();
            c.nameID = "SI_ADDITIONAL_STATE";
            c.processingProp = false;
            iItems.Add(c);
        }

        private void SetPropertyQueries(IDataSourceInfo iDataSourceInfo, CrQueryView iQueryView,
            ICollection<object> iItems)
        {
            // iItems is the list built in UpdateQueryData, which holds no SI_QUERIES yet, so
            // GetQueryBag creates the bag and appends it; the bag's Items are then replaced as a
            // whole.
            CustomProperties queryBag = GetQueryBag(iItems);
            var queryItems = new List<object>();

            // Child order is query view bag "0" followed by bag "2"; GetPqueryBicsQueryView stops
            // at the first child whose SI_TYPE is QueryView.
            SetQueryViewBag(iDataSourceInfo, queryItems, iQueryView);
            SetPioneerBag(iDataSourceInfo, queryItems, iQueryView);

            queryBag.Items = queryItems.ToArray();
        }

        private void SetPioneerBag(IDataSourceInfo iDataSourceInfo, List<object> lQueryItems,
            CrQueryView iQueryView)
        {
            var pioneerBag = new CustomProperties();
            pioneerBag.nameID = "2";
            pioneerBag.processingProp = false;
            // The bag is added before its items are built; since the list holds the reference,
            // assigning Items at the end is still seen through it.
            lQueryItems.Add(pioneerBag);

            var pioneerItems = new List<object>();
            var timestamp = new CustomPropertiesDate();
            timestamp.nameID = "SI_TIMESTAMP";
            timestamp.processingProp = false;
            // Local time at the moment the bag is built, written freshly on every update.
            timestamp.Value = DateTime.Now;
            pioneerItems.Add(timestamp);
            var pluginVersion = new CustomPropertiesString();
            pluginVersion.nameID = "SI_PLUGIN_VERSION";
            pluginVersion.processingProp = false;
            pluginVersion.Value = "4";
            pioneerItems.Add(pluginVersion);
            var type = new CustomPropertiesString();
            type.nameID = "SI_TYPE";
            type.processingProp = false;
            type.Value = PioneerBagPropertyName;
            pioneerItems.Add(type);
            var queryView = new CustomPropertiesString();
            string value;
            // Always a complete <pioneer> document, even when the query view has no exceptions.
            string exceptionsValue = CreatePioneerBagXml(iQueryView);
            value = exceptionsValue;
            queryView.nameID = "SI_VALUE";
            queryView.processingProp = false;
            queryView.Value = value;
            pioneerItems.Add(queryView);
            var serialization = new CustomPropertiesString();
            serialization.nameID = "SI_SERIALIZATION";
            serialization.processingProp = false;
            serialization.Value = "xml";
            pioneerItems.Add(serialization);
            pioneerBag.Items = pioneerItems.ToArray();
        }

        private string CreatePioneerBagXml(CrQueryView iQueryView)
        {
            var XMLExceptionGroup = "";

            //exceptions
            var exceptionsXml = CreateConditionalFormattingsXml(iQueryView);
            // With no exceptions an empty exceptionGroup element is written, so
            // GetConditionalFormattings later finds no exception elements and returns an empty
            // dictionary. Otherwise the generated exceptionGroup takes its place; the four empty
            // sibling groups are written either way.
            if (string.IsNullOrEmpty(exceptionsXml))
            {
                XMLExceptionGroup = "<pioneer><exceptionGroup/><sortGroup/><calculations/><formatGroup/>" +
                                    "<analysisDefinitions/></pioneer>";
            }
            else
            {
                XMLExceptionGroup = "<pioneer>" + exceptionsXml + "<sortGroup/><calculations/><formatGroup/>" +
                                    "<analysisDefinitions/></pioneer>";
            }

            return XMLExceptionGroup;
        }

        private string CreateConditionalFormattingsXml(CrQueryView iQueryView)
        {
            // Returns null, not empty XML, when there is no query view or no exceptions;
            // CreatePioneerBagXml handles null and empty alike.
            string exceptionsValue = null;
            if (iQueryView != null && iQueryView.QueryView != null)
            {
                var qview = iQueryView.QueryView;
                var exceptionsList = qview.getExceptions();
                if (exceptionsList != null && exceptionsList.size() > 0)
                {
                    StringBuilder xmlBuilder = new StringBuilder();
                    // The writer targets the StringBuilder with default settings and is flushed,
                    // not disposed, before the text is read; the Flush is what pushes buffered
                    // output into the builder.
                    var writer = XmlWriter.Create(xmlBuilder);
                    writer.WriteStartElement("exceptionGroup");
                    java.util.Iterator it = null;
                    IQvException qvexception = null;
                    it = exceptionsList.iterator();
                    if (it != null)
                    {
                        // Exceptions are numbered from one in iteration order: the first gets id
                        // EH1, the second EH2.
                        var iCount = 0;
                        while (it.hasNext())
                        {
                            qvexception = (IQvException) it.next();
                            writer.WriteStartElement("exception");
                            writer.WriteAttributeString("id", "EH" + (iCount + 1));
                            writer.WriteAttributeString("servicesId", qvexception.getName());
                            writer.WriteAttributeString("caption", qvexception.getText());
                            // The format names chosen here are the ones GetConditionalFormattings
                            // maps back: BACKGROUND to 2, VALUE to 4, and every other format type
                            // becomes SYMBOL, read back as 8.
                            var exceptionType = CrException.GetCustomParameterFormatType(qvexception);
                            string format = "SYMBOL";
                            if (exceptionType == CreExceptionFormatType.Background)
                            {
                                format = "BACKGROUND";
                            }
                            else if (exceptionType == CreExceptionFormatType.Value)
                            {
                                format = "VALUE";
                            }
                            writer.WriteAttributeString("format", format);

                            // A structureIdentifier is written for each query view structure whose
                            // context for this exception contains key figures, with a 1-based id;
                            // with structures 0 and 1 where only 1 has key figures, one element
                            // with id "2" is written.
                            var scount = qview.countStructures();
                            for (var j = 0; j < scount; j++)
                            {
                                var s = qview.getStructure(j);
                                var eStrct = qvexception.getStructureContext(s);
                                if (eStrct.getStructure().containsKeyfigures())
                                {
                                    writer.WriteStartElement("structureIdentifier");
                                    writer.WriteAttributeString("id", (j + 1).ToString());
                                    writer.WriteAttributeString("structureUniqueName", s.getName());
                                    if (eStrct.getMember() != null)
                                    {
                                        // The member name is prefixed with MEMBER/, so member X
                                        // gives MEMBER/X; the attribute is left out when the
                                        // context has no member.
                                        writer.WriteAttributeString("structureMemberUniqueName",
                                            "MEMBER/" + eStrct.getMember().getName());
                                    }
                                    writer.WriteEndElement();
                                }
                            }

                            String defaultPriorities =
                                "<priorities>" +
                                "<priorities priority=\"1\" priorityColor=\"RED_1\" prioritySymbol=\"Symbol1\"/>" +
                                "<priorities priority=\"2\" priorityColor=\"RED_4\" prioritySymbol=\"Symbol2\"/>" +
                                "<priorities priority=\"3\" priorityColor=\"YELLOW_3\" prioritySymbol=\"Symbol3\"/>" +
                                "<priorities priority=\"4\" priorityColor=\"YELLOW_6\" prioritySymbol=\"Symbol4\"/>" +
                                "<priorities priority=\"5\" priorityColor=\"GREEN_4\" prioritySymbol=\"Symbol5\"/>" +
                                "<priorities priority=\"6\" priorityColor=\"GREEN_3\" prioritySymbol=\"Symbol6\"/>" +
                                "<priorities priority=\"7\" priorityColor=\"BLUE_5\" prioritySymbol=\"Symbol7\"/>" +
                                "<priorities priority=\"8\" priorityColor=\"BLUE_3\" prioritySymbol=\"Symbol8\"/>" +
                                "<priorities priority=\"9\" priorityColor=\"BLUE_2\" prioritySymbol=\"Symbol9\"/>" +
                                "</priorities>";
                            // WriteRaw inserts the fixed nine-entry priorities block as is,
                            // without escaping or well-formedness checks; every exception gets the
                            // same block.
                            writer.WriteRaw(defaultPriorities);

                            //Write Rules
                            writer.WriteStartElement("rules");
                            // Each threshold becomes one rule element whose priority comes from
                            // the threshold's alert level.
                            var thesholdList = qvexception.getThresholds();
                            if (thesholdList != null && thesholdList.iterator() != null)
                            {
                                var titr = thesholdList.iterator();
                                while (titr.hasNext())
                                {
                                    string rule = "";

                                    var threshold = (IQvThreshold) titr.next();
                                    var iop = threshold.getOperator();
                                    // Operator names are mapped: GREATER_THAN becomes GREATER,
                                    // NOT_BETWEEN becomes OUTSIDE, LESS_THAN becomes LESS, while
                                    // GREATER_EQUAL, EQUAL, NOT_EQUAL and LESS_EQUAL keep their
                                    // names and any other operator writes its ToString. Only
                                    // BETWEEN and NOT_BETWEEN add value2 from the high value.
                                    int priority = threshold.getAlertLevel().getPriority();
                                    // Only GREATER appends ".0" to a low value without a decimal
                                    // point; every other operator writes the value as its ToString
                                    // gives it.
                                    if (iop == dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.GREATER_THAN)
                                    {
                                        // With priority 3 and a low value whose ToString is "5",
                                        // this yields <rule priority="3" operator="GREATER"
                                        // value1="5.0"/>; a value printing as "5.5" is written
                                        // unchanged.
                                        rule = string.Format(
                                            "<rule priority=\"{0}\" operator=\"{1}\" " + "value1=\"{2}\"/>",
                                            priority.ToString(), "GREATER",
                                            threshold.getLowValue().ToString().Contains(".")
                                                ? threshold.getLowValue().ToString()
                                                : threshold.getLowValue() + ".0");
                                    }
                                    else if (iop ==
                                             dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.GREATER_EQUAL)
                                    {
                                        rule = String.Format(
                                            "<rule priority=\"{0}\" operator=\"{1}\" " + "value1=\"{2}\"/>",
                                            priority.ToString(), "GREATER_EQUAL",
                                            threshold.getLowValue().ToString());
                                    }
                                    else if (iop == dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.EQUAL)
                                    {
                                        rule = String.Format(
                                            "<rule priority=\"{0}\" operator=\"{1}\" " + "value1=\"{2}\"/>",
                                            priority.ToString(), "EQUAL",
                                            threshold.getLowValue().ToString());
                                    }
                                    else if (iop ==
                                             dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.NOT_EQUAL)
                                    {
                                        rule = String.Format(
                                            "<rule priority=\"{0}\" operator=\"{1}\" " + "value1=\"{2}\"/>",
                                            priority.ToString(), "NOT_EQUAL",
                                            threshold.getLowValue().ToString());
                                    }
                                    else if (iop ==
                                             dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.BETWEEN)
                                    {
                                        rule = String.Format(
                                            "<rule priority=\"{0}\" operator=\"{1}\" value1=\"{2}\" " +
                                            "value2=\"{3}\"/>", priority.ToString(), "BETWEEN",
                                            threshold.getLowValue().ToString(),
                                            threshold.getHighValue().ToString());
                                    }
                                    else if (iop ==
                                             dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.NOT_BETWEEN)
                                    {
                                        rule = String.Format(
                                            "<rule priority=\"{0}\" operator=\"{1}\" value1=\"{2}\" " +
                                            "value2=\"{3}\"/>", priority.ToString(), "OUTSIDE",
                                            threshold.getLowValue().ToString(),
                                            threshold.getHighValue().ToString());
                                    }
                                    else if (iop == dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.LESS_THAN)
                                    {
                                        rule = String.Format(
                                            "<rule priority=\"{0}\" operator=\"{1}\" " + "value1=\"{2}\"/>",
                                            priority.ToString(), "LESS",
                                            threshold.getLowValue().ToString());
                                    }
                                    else if (iop == dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.LESS_EQUAL)
                                    {
                                        rule = String.Format(
                                            "<rule priority=\"{0}\" operator=\"{1}\" " + "value1=\"{2}\"/>",
                                            priority.ToString(), "LESS_EQUAL",
                                            threshold.getLowValue().ToString());
                                    }
                                    else
                                    {
                                        rule = String.Format(
                                            "<rule priority=\"{0}\" operator=\"{1}\" " + "value1=\"{2}\"/>",
                                            priority.ToString(), iop.ToString(),
                                            threshold.getLowValue().ToString());
                                    }
                                    // Rules are raw text too, so values and operator strings reach
                                    // the output without XML escaping.
                                    writer.WriteRaw(rule);
                                }
                            }
                            // These two closes end the rules element and then the exception
                            // element, in that order.
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                            iCount++;
                        }
                    }
                    // Closes exceptionGroup once all exceptions are written.
                    writer.WriteEndElement();
                    writer.Flush();

                    exceptionsValue = xmlBuilder.ToString();
                    // The writer emits an XML declaration before the first element; <?xml
                    // version="1.0" encoding="utf-16"?> is 39 characters, so removing them leaves
                    // the bare exceptionGroup fragment that CreatePioneerBagXml embeds inside
                    // <pioneer>.
                    exceptionsValue = exceptionsValue.Remove(0, 39);
                }
            }
            return exceptionsValue;
        }

        [CanBeNull]
        private CustomProperties GetQueryBag(ICollection<object> iItems)
        {
            // Returns the first SI_QUERIES bag found in iItems, stopping at that match.
            CustomProperties queryview = null;
            if (iItems != null)
            {
                foreach (object item in iItems)
                {
                    if (item is CustomProperties &&
                        ((CustomProperties) item).nameID == "SI_QUERIES")
                    {
                        queryview = (CustomProperties) item;
                        break;
                    }
                }
                // This creates the bag when it is missing and adds it to the collection passed in,
                // so a fixed-size collection such as an array makes the add throw. A null
                // collection returns null.
                if (queryview == null)
                {
                    queryview = new CustomProperties();
                    queryview.nameID = "SI_QUERIES";
                    queryview.processingProp = false;
                    iItems.Add(queryview);
                }
            }
            return queryview;
        }

        private void SetQueryViewBag(IDataSourceInfo iDataSourceInfo, List<object> lQueryItems,
            CrQueryView iQueryView)
        {
            // Written with nameID "0" and SI_TYPE QueryView; this is the bag
            // GetPqueryBicsQueryView reads back.
            var queryViewBag = new CustomProperties();
            queryViewBag.nameID = "0";
            queryViewBag.processingProp = false;
            lQueryItems.Add(queryViewBag);

            var queryItems = new List<object>();
            var timestamp = new CustomPropertiesDate();
            timestamp.nameID = "SI_TIMESTAMP";
            timestamp.processingProp = false;
            timestamp.Value = DateTime.Now;
            queryItems.Add(timestamp);
            var pluginVersion = new CustomPropertiesString();
            pluginVersion.nameID = "SI_PLUGIN_VERSION";
            pluginVersion.processingProp = false;
            // Version "1.0" here, while bag "2" is written with "4".
            pluginVersion.Value = "1.0";
            queryItems.Add(pluginVersion);
            var type = new CustomPropertiesString();
            type.nameID = "SI_TYPE";
            type.processingProp = false;
            type.Value = QueryViewBagPropertyName;
            queryItems.Add(type);
            var queryView = new CustomPropertiesString();
            string value;
            // iDataSourceInfo must not be null; its BicsQvXml is stored unchanged as SI_VALUE.
            string bicsqv = iDataSourceInfo.BicsQvXml;
            value = bicsqv;
            queryView.nameID = "SI_VALUE";
            queryView.processingProp = false;
            queryView.Value = value;
            queryItems.Add(queryView);
            var serialization = new CustomPropertiesString();
            serialization.nameID = "SI_SERIALIZATION";
            serialization.processingProp = false;
            serialization.Value = "xml";
            queryItems.Add(serialization);
            queryViewBag.Items = queryItems.ToArray();
        }

        private void SetPropertyMetaData()
        {
            // Metadata is only created when absent, so an existing creator survives later updates.
            if (mPQuery.Metadata == null)
            {
                mPQuery.Metadata = new pQueryMetadata();
                mPQuery.Metadata.Creator = "Pioneer Office";
            }
        }

        private void SetPropertyConnection(IDataSourceInfo iDsInfo, CrQueryView iQueryView)
        {
            if (mPQuery.Connection == null)
            {
                mPQuery.Connection = new pQueryConnection();
            }

            // IsReference and its Specified companion are both set to true on every update,
            // whatever they held before.
            mPQuery.Connection.IsReference = true;
            mPQuery.Connection.IsReferenceSpecified = true;
            
            // Server depends on the system info type, tested in this order: RFC uses
            // MessageServerName, falling back to ServerGroup only when it is null, so an empty
            // name is kept; web service uses LogonUrl; deprecated HANA ODBC uses ServerNode; any
            // other type uses SystemId.
            if (iDsInfo.SystemInfo is IBwRfcSystemInfo rfc)
            {
                string server = rfc.MessageServerName ?? rfc.ServerGroup;
                mPQuery.Connection.Server = (server);
            }
            else if (iDsInfo.SystemInfo is IBwWsSystemInfo ws)
            {
                mPQuery.Connection.Server = (ws.LogonUrl);
            }
            else if (iDsInfo.SystemInfo is IDeprecatedHanaOdbcSystemInfo hana)
            {
                // server node, as it is saved in CRs
                mPQuery.Connection.Server = (hana.ServerNode);
            }
            else
            {
                mPQuery.Connection.Server = (iDsInfo.SystemInfo.SystemId);
            }

            // Value is chosen in order: the referenced CUID for a pQuery source, else the source's
            // own BoeCuid, else a composite path, else an exception. For example, system BoeCuid
            // "S1", info provider "P1" and Id "Q1" give "S1/P1/Q1".
            if (iDsInfo.IsPQuery)
            {
                mPQuery.Connection.Value = (iDsInfo.RefBoeCuid);
            }
            else if (!string.IsNullOrEmpty(iDsInfo.BoeCuid))
            {
               mPQuery.Connection.Value = (iDsInfo.BoeCuid);
            }
            else if (!string.IsNullOrEmpty(iDsInfo.SystemInfo.BoeCuid))
            {
                // Only this branch reads iQueryView.BicsObject, and it must be an IQueryView or
                // the cast throws InvalidCastException.
                string bicsProvider = ((IQueryView)iQueryView.BicsObject).getInfoProvider().getName();
                mPQuery.Connection.Value = (iDsInfo.SystemInfo.BoeCuid + "/" + bicsProvider + "/" + iDsInfo.Id);
            }
            else
            {
                // Thrown after IsReference and Server were already written, so the connection is
                // left partly updated and Type is not set.
                throw new Exception("the reference for the olap connection is empty");
            }

            mPQuery.Connection.Type = (ConnectionTypePropertyName);
        }

        [CanBeNull]
        private CustomProperties GetConnectionBag(ICollection<object> iItems)
        {
            // Unlike GetQueryBag there is no break, so the last SI_CONNECTION bag wins when
            // several exist, and nothing is created when none exists.
            CustomProperties connection = null;
            if (iItems != null)
            {
                foreach (object item in iItems)
                {
                    if (item is CustomProperties &&
                        ((CustomProperties) item).nameID == "SI_CONNECTION")
                    {
                        connection = (CustomProperties) item;
                    }
                }
            }
            return connection;
        }

        [CanBeNull]
        private string GetPqueryBicsQueryView()
        {
            string value = null;
            if (mPQuery.CustomProperties != null)
            {
                // ToList passes a copy, so when no SI_QUERIES bag exists GetQueryBag adds its new
                // empty bag to the copy only; that bag has no items and null is returned. Null
                // Items gives a null list and therefore a null bag.
                CustomProperties queryBag = GetQueryBag(mPQuery.CustomProperties.Items?.ToList());
                if (queryBag != null && queryBag.Items != null && queryBag.Items.Length != 0)
                {
                    for (int i = 0; i < queryBag.Items.Length && value == null; i++)
                    {
                        // Every child of the query bag is cast to CustomProperties, so any other
                        // item type throws InvalidCastException; a child with an empty item array
                        // is skipped because the inner loop never runs.
                        var queryCustomProperties = (CustomProperties) queryBag.Items[i];
                        for (int j = 0; j < queryCustomProperties.Items.Length; j++)
                        {
                            CrCustomProperties queryProperties =
                                CrBoeUtil.TransferCustomProperties(queryCustomProperties);
                            CrCustomProperty type = queryProperties.GetProperty("SI_TYPE");
                            // A child counts when its SI_TYPE equals QueryView; its SI_VALUE is
                            // returned and the outer loop stops once value is set. A matching type
                            // with no SI_VALUE leaves value null and the search moves to the next
                            // child.
                            if (type != null && type.Value.Equals(QueryViewBagPropertyName))
                            {
                                CrCustomProperty viewValue1 = queryProperties.GetProperty("SI_VALUE");
                                if (viewValue1 != null)
                                {
                                    value = (string) viewValue1.Value;
                                    break; 
                                }
                            }
                        }
                    }
                }
            }
            return value;
        }

        private string GetSI_SERVER(IDataSourceInfo iDsInfo)
        {
            // Casts directly, so system info that is not RFC throws InvalidCastException; returns
            // ServerGroup without the MessageServerName preference SetPropertyConnection applies.
            return ((IBwRfcSystemInfo) iDsInfo.SystemInfo).ServerGroup;
        }

        private string GetSI_NAME(IDataSourceInfo iDsInfo)
        {
            // Same choice as the first two branches of SetPropertyConnection, but BoeCuid is
            // returned even when empty and no composite value is built.
            if (iDsInfo.IsPQuery)
            {
                return iDsInfo.RefBoeCuid;
            }
            else
            {
                return iDsInfo.BoeCuid;
            }
        }
    }
}
