/*
 * Reads and writes the pQuery XML that describes a data provider's query, its connection and its
 * serialized state. ReadPQuery parses a string into a CrPQuery. It logs and returns null if
 * parsing fails, if construction fails, or if the result has no connection. WritePQuery streams
 * the document through an XmlWriter in a fixed order: the root with its header elements,
 * Connection, Metadata, CustomProperties (the query-state bag and a connection bag chosen by
 * system type), then an additional-state bag. Connection details are re-read from the live
 * connection that CrSession's connection manager returns for the system alias. Several values are
 * built as CDATA fragments and inserted unescaped with WriteRaw.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;

namespace dramevel.ip.bi.pioneer.core.serializing
{
    /// <summary>
    /// Instances hold only the two settings passed to the constructor, so one instance can write
    /// several documents with the same settings. Derived classes can change the Creator text and
    /// add grid or chart properties through the virtual hooks.
    /// </summary>
    public class CrInteropSerializing
    {
        #region Constants
        public const string cPQUERY_CLIPBOARD_FORMAT = "CrystalEnterprise.pQuery";

        /// <summary>
        /// Passed as the prefix argument of WriteAttributeString together with the xsi and xsd
        /// local names, which declares those two namespace prefixes on the root pQuery element.
        /// </summary>
        public const string cATTRIBUTE_XMLNS = "xmlns";
        public const string cATTRIBUTE_XMLNS_XSI = "xsi";
        public const string cATTRIBUTE_XMLNS_XSD = "xsd";
        public const string cATTRIBUTE_XSI_VALUE = "http://www.w3.org/2001/XMLSchema-instance";
        public const string cATTRIBUTE_XSD_VALUE = "http://www.w3.org/2001/XMLSchema";
        /// <summary>
        /// Namespace of the header elements written by WritePQueryGeneralPart and of the SI_QUERIES
        /// bag and the fixed typed-value elements inside CustomProperties.
        /// </summary>
        public const string cATTRIBUTE_NAMESPACE_INFOOBJECT = "http://enterprise.businessobjects.com/4.0/infoobject";
        /// <summary>
        /// Namespace given to the Connection, Metadata and CustomProperties elements.
        /// </summary>
        public const string cATTRIBUTE_NAMESPACE_PQUERY = "http://enterprise.businessobjects.com/4.0/pquery";
        /// <summary>
        /// Attribute carrying the property key on Connection, Metadata, Bag and typed-value
        /// elements, for example nameID="SI_QUERIES" on the query bag.
        /// </summary>
        public const string cATTRIBUTE_NAME_ID = "nameID";

        #region pQuery elements

        public const string cELEMENT_PQUERY = "pQuery";
        public const string cELEMENT_PQUERY_ID = "ID";
        public const string cELEMENT_PQUERY_NAME = "Name";
        public const string cELEMENT_PQUERY_DESCRIPTION = "Description";
        public const string cELEMENT_PQUERY_CUID = "CUID";
        public const string cELEMENT_PQUERY_GUID = "GUID";
        public const string cELEMENT_PQUERY_RUID = "RUID";
        public const string cELEMENT_PQUERY_KIND = "Kind";
        public const string cELEMENT_PQUERY_OWNER_CUID = "OwnerCUID";
        public const string cELEMENT_PQUERY_PARENT_CUID = "ParentCUID";
        public const string cELEMENT_PQUERY_SPECIFIC_KIND = "SpecificKind";
        public const string cELEMENT_PQUERY_SPECIFIC_PROGID = "SpecificProgID";
        public const string cELEMENT_PQUERY_CREATION_TIME = "CreationTime";
        public const string cELEMENT_PQUERY_UPDATE_TIME = "UpdateTime";
        public const string cELEMENT_PQUERY_INSTANCE = "Instance";
        public const string cELEMENT_PQUERY_OBJECT_IS_CONTAINER = "ObjectIsContainer";
        public const string cELEMENT_PQUERY_IS_HIDDEN_OBJECT = "IsHiddenObject";
        public const string cELEMENT_PQUERY_IS_SYSTEM_OBJECT = "IsSystemObject";
        public const string cELEMENT_PQUERY_IS_RUNNABLE_OBJECT = "IsRunnableObject";
        public const string cELEMENT_PQUERY_IS_PLUGIN_OBJECT = "IsPluginObject";
        public const string cELEMENT_PQUERY_IS_INSTANCE_OBJECT = "InstanceObject";
        public const string cELEMENT_PQUERY_IS_APPLICATION_OBJECT = "IsApplicationObject";
        public const string cELEMENT_PQUERY_IS_COMPONENT = "IsComponent";
        public const string cELEMENT_PQUERY_CONNECTION = "Connection";
        public const string cELEMENT_PQUERY_CONNECTION_VALUE = "Value";
        /// <summary>
        /// This one string has three uses. It is the Connection Value when no reference resolves.
        /// It is the nameID of the custom connection bag. It is compared with RefBoeCuid, so a
        /// pQuery whose reference holds this marker is not treated as referencing another object.
        /// </summary>
        public const string cELEMENT_PQUERY_CONNECTION_VALUE_LOCAL = "see_custom_properties";
        public const string cELEMENT_PQUERY_CONNECTION_SERVER = "Server";
        public const string cELEMENT_PQUERY_CONNECTION_IS_REFERENCE = "IsReference";
        public const string cELEMENT_PQUERY_CONNECTION_TYPE = "Type";
        public const string cELEMENT_PQUERY_CONNECTION_TYPE_OLAP = "OLAP";
        public const string cELEMENT_PQUERY_METADATA = "Metadata";
        public const string cELEMENT_PQUERY_CREATOR = "Creator";
        public const string cELEMENT_PQUERY_CREATOR_PIONEER = "Pioneer Office";
        public const string cELEMENT_PQUERY_CUSTOM_PROPERTIES = "CustomProperties";
        public const string cELEMENT_PQUERY_INTEGER = "Integer";
        public const string cELEMENT_PQUERY_BOOL = "Bool";
        /// <summary>
        /// Lower-case boolean text written into Bool elements and into several flags inside the
        /// CDATA fragments.
        /// </summary>
        public const string cELEMENT_PQUERY_BOOL_TRUE = "true";
        public const string cELEMENT_PQUERY_BOOL_FALSE = "false";
        public const string cELEMENT_PQUERY_STRING = "String";
        public const string cELEMENT_PQUERY_DATE = "Date";
        public const string cELEMENT_PQUERY_BAG = "Bag";
        public const string cELEMENT_PQUERY_VALUE = "Value";
        #endregion pQuery elements

        #region pQuery element attribute attribute_nameIDs

        public const string cNAME_ID_CONNECTION = "SI_CONNECTION";
        public const string cNAME_ID_METADATA = "SI_METADATA";
        public const string cNAME_ID_OBJ_VERSION = "SI_OBJ_VERSION";
        public const string cNAME_ID_READ_ONLY = "SI_READ_ONLY";
        public const string cNAME_ID_CRYPTOGRAPHIC_KEY = "SI_CRYPTOGRAPHIC_KEY";
        public const string cNAME_ID_SHARE_SETTINGS = "SI_SHARE_SETTINGS";
        public const string cNAME_ID_QUERIES = "SI_QUERIES";
        public const string cNAME_ID_TIMESTAMP = "SI_TIMESTAMP";
        public const string cNAME_ID_ADDITIONAL_STATE = "SI_ADDITIONAL_STATE";
        public const string cNAME_ID_PLUGIN_VERSION = "SI_PLUGIN_VERSION";
        /// <summary>
        /// Written raw as SI_PLUGIN_VERSION in the query-view bag.
        /// </summary>
        public const string cNAME_ID_PLUGIN_VERSION_QUERY_VIEW = "1";
        public const string cNAME_ID_PLUGIN_VERSION_CONNECTION_LOCAL = "1";
        public const string cNAME_ID_TYPE = "SI_TYPE";
        /// <summary>
        /// Written as SI_TYPE of the query-view bag and also compared with DataSourceInfo.Type to
        /// classify a data source as BWQUERYVIEW.
        /// </summary>
        public const string cNAME_ID_TYPE_QUERY_VIEW = "QueryView";
        public const string cNAME_ID_VALUE = "SI_VALUE";
        public const string cNAME_ID_SERIALIZATION = "SI_SERIALIZATION";
        public const string cNAME_ID_SERIALIZATION_XML = "xml";

        public const string cNAME_ID_CUSTOM_GRID = "SI_CUSTOM_GRID";
        public const string cNAME_ID_GRID_APPLY_DEFAULT_FORMATS = "SI_GRID_APPLY_DEFAULT_FORMATS";
        public const string cNAME_ID_GRID_DISPLAY_SYMBOLS = "SI_GRID_DISPLAY_SYMBOLS";
        public const string cNAME_ID_GRID_OPTIMUM_CELL_WIDTH_HEIGHT = "SI_GRID_OPTIMUM_CELL_WIDTH_HEIGHT";
        public const string cNAME_ID_GRID_REPEAT_MEMBERS = "SI_GRID_REPEAT_MEMBERS";
        public const string cNAME_ID_GRID_REPEAT_TITLES = "SI_GRID_REPEAT_TITLES";
        public const string cNAME_ID_GRID_DISPLAY_SCALING_UNITS_IN_HEADER = "SI_GRID_DISPLAY_SCALING_UNITS_IN_HEADER";

        /// <summary>
        /// These connection keys serve two roles. They are nameID values of String elements in the
        /// Cloud and Hana bags, and they are element names inside the CONNECTION_PARAMETERS
        /// fragment.
        /// </summary>
        public const string cNAME_ID_CONNECTION_SERVER = "SERVER";
        public const string cNAME_ID_CONNECTION_PORT = "PORT";
        public const string cNAME_ID_CONNECTION_SERVERTYPE = "SERVERTYPE";
        public const string cNAME_ID_CONNECTION_SERVERTYPE_SERVER = "SERVER";
        public const string cNAME_ID_CONNECTION_SERVERTYPE_GROUP = "GROUP";
        public const string cNAME_ID_CONNECTION_SYSID = "SYSID";
        public const string cNAME_ID_CONNECTION_ASHOST = "ASHOST";
        public const string cNAME_ID_CONNECTION_R3NAME = "R3NAME";
        public const string cNAME_ID_CONNECTION_MSHOST = "MSHOST";
        public const string cNAME_ID_CONNECTION_GROUP = "GROUP";
        public const string cNAME_ID_CONNECTION_SYSNR = "SYSNR";
        public const string cNAME_ID_CONNECTION_SYSNAME = "SYSNAME";
        public const string cNAME_ID_CONNECTION_CLIENT = "CLIENT";
        public const string cNAME_ID_CONNECTION_LANG = "LANG";
        public const string cNAME_ID_CONNECTION_BOECUID = "BOECUID";
        public const string cNAME_ID_CONNECTION_SYSTEM_INFO_PROVIDER_ID = "SYSTEM_INFO_PROVIDER_ID";
        public const string cNAME_ID_CONNECTION_SYSTEM_ID_ON_SYSTEM_INFO_PROVIDER = "SYSTEM_ID_ON_SYSTEM_INFO_PROVIDER";
        public const string cNAME_ID_CONNECTION_SAVELANG = "SAVELANG";
        public const string cNAME_ID_CONNECTION_AUTHENTYPE = "AUTHENTYPE";
        /// <summary>
        /// AUTHENTYPE codes. The writers in this class choose between MANUAL and SSO from the
        /// system info's SsoEnabled flag.
        /// </summary>
        public const string cName_ID_CONNECTION_AUTHENTYPE_MANUAL = "1";
        public const string cName_ID_CONNECTION_AUTHENTYPE_SSO = "2";
        public const string cName_ID_CONNECTION_AUTHENTYPE_PREDEFINED = "3";
        public const string cName_ID_CONNECTION_AUTHENTYPE_CREDENTIAL_MAPPING = "4";
        public const string cNAME_ID_CONNECTION_CATALOG = "CATALOG";
        public const string cNAME_ID_CONNECTION_CUBE = "CUBE";
        public const string cNAME_ID_CONNECTION_PROVIDER = "PROVIDER";
        /// <summary>
        /// PROVIDER values. The BW fragment always writes this one. The Hana writer writes BAE for
        /// deprecated ODBC systems and HTTP for HTTP systems.
        /// </summary>
        public const string cNAME_ID_CONNECTION_PROVIDER_BW_7_0 = "SAPBW7.0";
        public const string cNAME_ID_CONNECTION_PROVIDER_BAE = "BAE";
        public const string cNAME_ID_CONNECTION_PROVIDER_HTTP = "HTTP";
        public const string cNAME_ID_CONNECTION_SNCNOSSO = "SNCNOSSO";
        public const string cNAME_ID_CONNECTION_GATEWAY_HOST = "GATEWAY_HOST";
        public const string cNAME_ID_CONNECTION_ORIGIN = "ORIGIN";
        public const string cNAME_ID_CONNECTION_IS_LAUNCHED_WITH_SNC = "IS_LAUNCHED_WITH_SNC";
        public const string cNAME_ID_CONNECTION_SNC_QUALITY = "SNC_QUALITY";
        public const string cNAME_ID_CONNECTION_SNC_PARTNER_NAME = "SNC_PARTNER_NAME";
        public const string cNAME_ID_CONNECTION_IS_LOCAL = "IS_LOCAL";
        public const string cNAME_ID_CONNECTION_SYSTEM_DESC = "SYSTEM_DESC";
        public const string cNAME_ID_CONNECTION_PROTOCOL = "PROTOCOL";
        public const string cNAME_ID_CONNECTION_PROTOCOL_BICS = "BICS";
        /// <summary>
        /// PROTOCOL value for HTTP systems. It is a fully qualified class name, not a short token
        /// like BICS, so readers must match the whole string.
        /// </summary>
        public const string cNAME_ID_CONNECTION_PROTOCOL_HTTP = "dramevel.ip.bi.conv.dac.res.ina.java.http.impl.HttpRequest";
        public const string cNAME_ID_CONNECTION_CATALOGPROPERTYNAME = "CATALOGPROPERTYNAME";
        public const string cNAME_ID_CONNECTION_CATALOGPROPERTYNAME_CATALOG = "CATALOG";
        /// <summary>
        /// Element or nameID names for tickets, added to the connection data only when a ticket or
        /// logon token is actually obtained.
        /// </summary>
        public const string cName_ID_CONNECTION_BW_TICKET = "BwReentranceTicket";
        public const string cNAME_ID_CONNECTION_BOE_TICKET = "BoeTicket";
        public const string cNAME_ID_CONNECTION_TENANT = "TENANT";

        /// <summary>
        /// SIP_VALUE names the String element that carries the SYSTEM_INFO_PROVIDER fragment. The
        /// other SIP_* names become child elements inside that fragment.
        /// </summary>
        public const string cNAME_ID_SIP_VALUE = "SIP_VALUE";
        public const string cNAME_ID_CONNECTION_SYSTEM_INFO_PROVIDER = "SYSTEM_INFO_PROVIDER";
        public const string cNAME_ID_CONNECTION_SIP_SYSTEM_ID = "SIP_SYSTEM_ID";
        public const string cNAME_ID_CONNECTION_SIP_SYSTEM_NAME = "SIP_SYSTEM_NAME";
        public const string cNAME_ID_CONNECTION_SIP_LOGIN_URL = "SIP_LOGIN_URL";
        public const string cNAME_ID_CONNECTION_SIP_HOST_NAME = "SIP_HOST_NAME";
        public const string cNAME_ID_CONNECTION_SIP_LIVE_DATA_CONNECTION = "SIP_LIVE_DATA_CONNECTION";
        public const string cNAME_ID_CONNECTION_SIP_SYSTEM_DESC = "SIP_SYSTEM_DESC";
        public const string cNAME_ID_CONNECTION_SIP_SSO_ENABLED = "SIP_SSO_ENABLED";
        public const string cNAME_ID_CONNECTION_SIP_IS_LIVE_DATA_CONTAINER = "SIP_IS_LIVE_DATA_CONTAINER";
        public const string cNAME_ID_CONNECTION_SIP_IS_BOE_DATASOURCE = "SIP_IS_BOE_DATASOURCE";
        public const string cNAME_ID_CONNECTION_SIP_PORT = "SIP_PORT";
        public const string cNAME_ID_CONNECTION_SIP_BOECUID = "SIP_BOECUID";

        /// <summary>
        /// Both the root element name of the BW connection fragment and the SI_TYPE value of the
        /// bag that carries it.
        /// </summary>
        public const string cNAME_ID_CONNECTION_PARAMETERS = "CONNECTION_PARAMETERS";

        /// <summary>
        /// Keys written only by the Cloud writer and the HTTP branch of the Hana writer.
        /// </summary>
        public const string cNAME_ID_CONNECTION_SI_SERVER = "SI_SERVER";
        public const string cNAME_ID_CONNECTION_SI_SERVER_API = "SI_SERVER_API";
        public const string cNAME_ID_CONNECTION_SI_SYSTEM_ID = "SI_SYSTEM_ID";

        /// <summary>
        /// Data source detail keys in the BW fragment. DATA_SOURCE_INFO_BOE_ID carries the CUID
        /// string and DATA_SOURCE_INFO_BOE_ID2 the numeric id.
        /// </summary>
        public const string cNAME_ID_DATASOURCE_CONNECTIONDEFINITION = "CONNECTION_DEFINITION";
        public const string cNAME_ID_DATASOURCE_DATA_SOURCE_OBJECT_TYPE = "DATA_SOURCE_OBJECT_TYPE";
        public const string cNAME_DATA_SOURCE_INFO_BOE_ID2 = "DATA_SOURCE_INFO_BOE_ID2";
        public const string cNAME_DATA_SOURCE_INFO_BOE_ID = "DATA_SOURCE_INFO_BOE_ID";
        public const string cNAME_DATA_SOURCE_INFO_NAME = "DATA_SOURCE_INFO_NAME";

        #region PQuery charting values
        public const string cNAME_ID_CHART_TYPE_VALUE = "CHART_TYPE";
        public const string cNAME_ID_CHART_STYLE_VALUE = "CHART_STYLE";
        public const string cNAME_ID_CHART_SERIES_NAME_LEVEL_VALUE = "CHART_SERIES_NAME_LEVEL";
        public const string cNAME_ID_CHART_CATEGORY_LABEL_LEVEL_VALUE = "CHART_CATEGORY_LABEL_LEVEL";
        public const string cNAME_ID_CHART_PLOTY_BY_VALUE = "CHART_PLOT_BY";
        public const string cNAME_ID_CHART_COLOR_VALUE = "CHART_COLOR";
        public const string cNAME_ID_CHART_AUTOSCALING_VALUE = "CHART_AUTOSCALING";
        public const string cNAME_ID_CHART_TITLE_TEXT_VALUE = "CHART_TITLE_TEXT";
        public const string cNAME_ID_CHART_DEPTH_PERCENT_VALUE = "CHART_DEPTH_PERCENT";
        public const string cNAME_ID_CHART_ELEVATION_VALUE = "CHART_ELEVATION";
        public const string cNAME_ID_CHART_GAP_DEPTH_VALUE = "CHART_GAP_DEPTH";
        public const string cNAME_ID_CHART_HAS_DATA_TABLE_VALUE = "CHART_HAS_DATA_TABLE";
        public const string cNAME_ID_CHART_HAS_LEGEND_VALUE = "CHART_HAS_LEGEND";
        public const string cNAME_ID_CHART_HAS_PIVOT_FIELDS_VALUE = "CHART_HAS_PIVOT_FIELDS";
        public const string cNAME_ID_CHART_HAS_TITLE_VALUE = "CHART_HAS_TITLE";
        public const string cNAME_ID_CHART_HEIGHT_PERCENT_VALUE = "CHART_HEIGHT_PERCENT";
        public const string cNAME_ID_CHART_PLOT_VISIBLE_ONLY_VALUE = "CHART_PLOT_VISIBLE_ONLY";
        public const string cNAME_ID_CHART_SIZE_WITH_WINDOW_VALUE = "CHART_SIZE_WITH_WINDOW";
        public const string cNAME_ID_CHART_WALLS_AND_GRIDLINES_2D_VALUE = "CHART_WALLS_AND_GRIDLINES_2D";
        public const string cNAME_ID_CHART_LEGEND_POSITION_VALUE = "CHART_LEGEND_POSITION";
        #endregion

        /// <summary>
        /// Element name that WriteItemGridProperties fills with the grid item's NumberOfNewLines.
        /// </summary>
        public const string cNAME_ID_DATASOURCE_MODEL_ITEM_NUMBER_OF_NEW_LINES = "MI_NUMBER_OF_NEW_LINES";

        #endregion pQuery element attribute attribute_nameIDs

        #endregion Constants

        #region Enums

        public enum ConnectionDefinitionTypes
        {
            /// <summary>
            /// Member names are serialized with ToString as CONNECTION_DEFINITION: LOCAL when the
            /// data source's system info is local, BIP otherwise. Renaming a member changes the
            /// written text.
            /// </summary>
            LOCAL,
            BIP
        }

        //Define here the possible dataSourceObjectTypes (only the needed types were added, more could be added if needed)
        public enum DataSourceObjectTypes
        {
            UNDEFINED, //Not set or not needed -> no special treatment
            /// <summary>
            /// Member names, via ToString, become the DATA_SOURCE_OBJECT_TYPE text in the BW
            /// fragment, so renaming one changes what is written and what readers must match.
            /// </summary>
            BWQUERY,
            BWCUBE,
            PQUERY,
            BWQUERYVIEW,
            HANA_CALC,
            BIPCONNECTIONWITHDATASOURCE_QUERY,
            BIPCONNECTIONWITHDATASOURCE_CUBE
        }
        #endregion

        #region Constructors and Members

        /// <summary>
        /// Both flags are read only in WriteStateXml. iIncludePrompts selects the state-XML variant
        /// with variables. iCompressBicsStateXml compresses the state instead of stripping its XML
        /// declaration.
        /// </summary>
        public CrInteropSerializing(bool iCompressBicsStateXml, bool iIncludePrompts)
        {
            this.mCompressBicsStateXml = iCompressBicsStateXml;
            this.mIncludePrompts = iIncludePrompts;
        }

        /// <summary>
        /// Set once by the constructor; true makes WriteStateXml request
        /// StateXmlType.WithVariables.
        /// </summary>
        private bool mIncludePrompts;

        /// <summary>
        /// Set once by the constructor; true sends the state XML through CoCompressorUtil.Compress
        /// before it is written raw.
        /// </summary>
        private bool mCompressBicsStateXml;

        #endregion

        #region Read pQuery

        /// <summary>
        /// Read a pQuery XML string
        /// </summary>
        /// <param name="iXml"></param>
        /// <returns>pQuery.</returns>
        public static boe.CrPQuery ReadPQuery(string iXml)
        {
            XDocument xDoc = null;
            try
            {
                // Malformed input makes XDocument.Parse throw. The exception message is logged and
                // the caller gets null instead of an exception.
                xDoc = XDocument.Parse(iXml);
            }
            catch (Exception exc)
            {
                CoLogger.Write(exc.Message, CoLogger.Severity.Error);
                return null;
            }

            boe.CrPQuery pQuery = null;
            try
            {
                // A failure inside the CrPQuery constructor is handled the same way: logged at
                // error severity, and null is returned.
                pQuery = new boe.CrPQuery(xDoc);
            }
            catch (Exception exc)
            {
                CoLogger.Write(exc.Message, CoLogger.Severity.Error);
                return null;
            }

            // A parsed document without a connection is rejected, so any non-null result of this
            // method has Connection set.
            if (pQuery.Connection == null)
            {
                CoLogger.Write("pQuery connection is missing.", CoLogger.Severity.Error);
                return null;
            }
            return pQuery;
        }
        #endregion

        #region write pQuery

        /// <summary>
        /// Writes the pQuery xml with the current state of the {ICrDataProvider}.
        /// </summary>
        /// <param name="iWriter"></param>
        /// <param name="iDataProvider"></param>
        public void WritePQuery(XmlWriter iWriter, ICrDataProvider iDataProvider)
        {
            // A null writer or null data provider writes nothing at all, not even the root
            // element.
            if (iWriter == null)
            {
                return;
            }

            if (iDataProvider == null)
            {
                return;
            }

            // Order matters. WritePQueryGeneralPart opens the pQuery root, which stays open
            // through the next three parts and is closed at the end here. Each part must therefore
            // leave the writer at the depth where it started, or the final WriteEndElement closes
            // the wrong element.
            WritePQueryGeneralPart(iWriter, iDataProvider);

            bool isNonBoeConnection;
            WritePQueryConnectionPart(iWriter, iDataProvider, out isNonBoeConnection);

            WritePQueryMetadataPart(iWriter);

            WritePQueryCustomPropertiesPart(iWriter, iDataProvider);

            iWriter.WriteEndElement(); //pQuery
        }

        /// <summary>
        /// Text for the Metadata Creator element. The base returns the fixed creator constant;
        /// derived classes can override it.
        /// </summary>
        protected virtual string GetCreator()
        {
            return cELEMENT_PQUERY_CREATOR_PIONEER;
        }

        /// <summary>
        /// Writes the general part of the pQuery xml with the current state of the {ICrDataProvider}.
        /// </summary>
        /// <param name="iWriter"></param>
        /// <param name="iDataProvider"></param>
        private void WritePQueryGeneralPart(XmlWriter iWriter, ICrDataProvider iDataProvider)
        {
            // The root element is in no namespace. The two attributes after it declare the xsi and
            // xsd prefixes on it.
            iWriter.WriteStartElement(cELEMENT_PQUERY);
            iWriter.WriteAttributeString(cATTRIBUTE_XMLNS, cATTRIBUTE_XMLNS_XSI, null, cATTRIBUTE_XSI_VALUE);
            iWriter.WriteAttributeString(cATTRIBUTE_XMLNS, cATTRIBUTE_XMLNS_XSD, null, cATTRIBUTE_XSD_VALUE);
            // DataSourceInfo and its SystemInfo are dereferenced without checks, so both must be
            // set. WritePQuery checks only the provider and the writer.
            var cuid = iDataProvider.DataSourceInfo.SystemInfo.BoeCuid;
            int boeId = iDataProvider.DataSourceInfo.SystemInfo.BoeId;
            // The provider's GetText result is used as both Name and Description.
            var name = iDataProvider.GetText();

            iWriter.WriteElementString(cELEMENT_PQUERY_NAME, cATTRIBUTE_NAMESPACE_INFOOBJECT, name);
            iWriter.WriteElementString(cELEMENT_PQUERY_DESCRIPTION, cATTRIBUTE_NAMESPACE_INFOOBJECT, name);
            // BoeId is an int, written in its invariant decimal form, for example 0 when no id is
            // known.
            iWriter.WriteElementString(cELEMENT_PQUERY_ID, cATTRIBUTE_NAMESPACE_INFOOBJECT, boeId.ToString());
            iWriter.WriteElementString(cELEMENT_PQUERY_CUID, cATTRIBUTE_NAMESPACE_INFOOBJECT, cuid);
            // Passing null as the value writes each remaining header element with no content. The
            // full set of header elements always appears in the output, even though none of these
            // fields is filled here.
            iWriter.WriteElementString(cELEMENT_PQUERY_GUID, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_RUID, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_KIND, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_OWNER_CUID, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_PARENT_CUID, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_SPECIFIC_KIND, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_SPECIFIC_PROGID, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_CREATION_TIME, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_UPDATE_TIME, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_INSTANCE, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_OBJECT_IS_CONTAINER, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_IS_HIDDEN_OBJECT, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_IS_SYSTEM_OBJECT, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_IS_RUNNABLE_OBJECT, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_IS_PLUGIN_OBJECT, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_IS_INSTANCE_OBJECT, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_IS_APPLICATION_OBJECT, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
            iWriter.WriteElementString(cELEMENT_PQUERY_IS_COMPONENT, cATTRIBUTE_NAMESPACE_INFOOBJECT, null);
        }

        /// <summary>
        /// Writes the metdata part of the pQuery xml with the current state of the {ICrDataProvider}.
        /// </summary>
        /// <param name="iWriter"></param>
        private void WritePQueryMetadataPart(XmlWriter iWriter)
        {
            // Metadata holds only the Creator element, whose text comes from the overridable
            // GetCreator.
            iWriter.WriteStartElement(cELEMENT_PQUERY_METADATA, cATTRIBUTE_NAMESPACE_PQUERY);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_METADATA);
            iWriter.WriteElementString(cELEMENT_PQUERY_CREATOR, GetCreator());
            iWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the connection part of the pQuery xml with the current state of the {ICrDataProvider}.
        /// </summary>
        /// <param name="iWriter"></param>
        /// <param name="iDataProvider"></param>
        private void WritePQueryConnectionPart(XmlWriter iWriter, ICrDataProvider iDataProvider, out bool oIsNonBoeConnection)
        {
            // The Value child comes from the first resolver that succeeds: the pQuery's referenced
            // CUID, then the data source's own BoeCuid, then a path built from the system's
            // BoeCuid, then the local marker. oIsNonBoeConnection becomes true only in the last
            // case.
            iWriter.WriteStartElement(cELEMENT_PQUERY_CONNECTION, cATTRIBUTE_NAMESPACE_PQUERY);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION);

            string connectionValue = "";
            // connectionValue is passed by ref. Only a resolver that succeeds overwrites it, so a
            // failed attempt leaves it as the empty string for the next one.
            if (TryGetConnectionValue_PQuery(iDataProvider.DataSourceInfo, ref connectionValue))
            {
                iWriter.WriteElementString(cELEMENT_PQUERY_CONNECTION_VALUE, connectionValue);
                oIsNonBoeConnection = false;
            }
            else if (TryGetConnectionValue_Query(iDataProvider.DataSourceInfo, ref connectionValue))
            {
                iWriter.WriteElementString(cELEMENT_PQUERY_CONNECTION_VALUE, connectionValue);
                oIsNonBoeConnection = false;
            }
            else if (TryGetConnectionValue_System(iDataProvider, ref connectionValue))
            {
                iWriter.WriteElementString(cELEMENT_PQUERY_CONNECTION_VALUE, connectionValue);
                oIsNonBoeConnection = false;
            }
            else
            {
                iWriter.WriteElementString(cELEMENT_PQUERY_CONNECTION_VALUE, cELEMENT_PQUERY_CONNECTION_VALUE_LOCAL);
                oIsNonBoeConnection = true;
            }

            // Server is chosen the same way. First comes the BW system name, then the deprecated
            // Hana server node, then the plain system name, which may be an empty string.
            string connectionString = "";
            if (TryGetConnectionServer_BW(iDataProvider.DataSourceInfo, ref connectionString))
            {
                iWriter.WriteElementString(cELEMENT_PQUERY_CONNECTION_SERVER, connectionString);
            }
            else if (TryGetConnectionServer_Hana(iDataProvider.DataSourceInfo, ref connectionString))
            {
                iWriter.WriteElementString(cELEMENT_PQUERY_CONNECTION_SERVER, connectionString);
            }
            else
            {
                iWriter.WriteElementString(cELEMENT_PQUERY_CONNECTION_SERVER, GetConnectionServer(iDataProvider.DataSourceInfo));
            }
            // IsReference and Type are the same constants for every document written here.
            iWriter.WriteElementString(cELEMENT_PQUERY_CONNECTION_IS_REFERENCE, cELEMENT_PQUERY_BOOL_TRUE);
            iWriter.WriteElementString(cELEMENT_PQUERY_CONNECTION_TYPE, cELEMENT_PQUERY_CONNECTION_TYPE_OLAP);
            iWriter.WriteEndElement(); //Connection
        }

        /// <summary>
        /// Writes the custom properties part of the pQuery xml with the current state of the {ICrDataProvider}.
        /// </summary>
        /// <param name="iWriter"></param>
        /// <param name="iDataProvider"></param>
        private void WritePQueryCustomPropertiesPart(XmlWriter iWriter, ICrDataProvider iDataProvider)
        {
            // Children of CustomProperties come in a fixed order: four fixed info-object settings,
            // the grid hook, the SI_QUERIES bag, the connection bag, then the chart hook.
            iWriter.WriteStartElement(cELEMENT_PQUERY_CUSTOM_PROPERTIES, cATTRIBUTE_NAMESPACE_PQUERY);

            // SI_OBJ_VERSION is written as an empty Integer element.
            iWriter.WriteStartElement(cELEMENT_PQUERY_INTEGER, cATTRIBUTE_NAMESPACE_INFOOBJECT);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_OBJ_VERSION);
            iWriter.WriteEndElement();

            iWriter.WriteStartElement(cELEMENT_PQUERY_BOOL, cATTRIBUTE_NAMESPACE_INFOOBJECT);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_READ_ONLY);
            // WriteRaw emits its text exactly as given, without escaping. The same call is used
            // further on for values taken from connection data and for whole XML fragments.
            iWriter.WriteRaw(cELEMENT_PQUERY_BOOL_FALSE);
            iWriter.WriteEndElement();

            iWriter.WriteStartElement(cELEMENT_PQUERY_INTEGER, cATTRIBUTE_NAMESPACE_INFOOBJECT);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CRYPTOGRAPHIC_KEY);
            iWriter.WriteRaw("0");
            iWriter.WriteEndElement();

            iWriter.WriteStartElement(cELEMENT_PQUERY_BOOL, cATTRIBUTE_NAMESPACE_INFOOBJECT);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_SHARE_SETTINGS);
            iWriter.WriteRaw(cELEMENT_PQUERY_BOOL_FALSE);
            iWriter.WriteEndElement();

            WritePQueryCustomGridProperties(iWriter);

            // write query part
            WritePQueryCustomPropertiesQueriesPart(iWriter, iDataProvider);

            // write connection part
            WritePQueryCustomPropertiesConnectionPart(iWriter, iDataProvider);

            // write charting workbook properties
            this.WritePQueryCustomChartProperties(iWriter);

            iWriter.WriteEndElement(); //customProperties

            // This bag is written after CustomProperties is closed. It is therefore a sibling of
            // CustomProperties directly inside pQuery, and it stays empty.
            iWriter.WriteStartElement(cELEMENT_PQUERY_BAG, cATTRIBUTE_NAMESPACE_INFOOBJECT);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_ADDITIONAL_STATE);
            iWriter.WriteEndElement();
        }

        /// <summary>
        /// The base version writes nothing. An override writes inside the open CustomProperties
        /// element, before the SI_QUERIES bag, and must end at the depth where it started.
        /// </summary>
        protected virtual void WritePQueryCustomGridProperties(XmlWriter iWriter)
        { }

        /// <summary>
        /// The base version writes nothing. An override runs last inside CustomProperties, after
        /// the connection bag, and must also leave the writer balanced.
        /// </summary>
        protected virtual void WritePQueryCustomChartProperties(XmlWriter iWriter)
        { }

        /// <summary>
        /// Writes the connection part of the custom properties, depending on the system type.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dataProvider"></param>
        private void WritePQueryCustomPropertiesConnectionPart(XmlWriter writer, ICrDataProvider dataProvider)
        {
            // Without a system info nothing is written, not even the bag. Otherwise the bag is
            // always emitted, and it stays empty for system types not matched below or when the
            // chosen writer exits early.
            if (dataProvider?.DataSourceInfo?.SystemInfo == null)
            {
                return;
            }
            // The bag's nameID is the local marker, whatever the system type.
            writer.WriteStartElement(cELEMENT_PQUERY_BAG);
            writer.WriteAttributeString(cATTRIBUTE_NAME_ID, cELEMENT_PQUERY_CONNECTION_VALUE_LOCAL);
            // Dispatch uses the data source's system info. Each writer then looks up the live
            // connection by alias and reads the system info of that connection.
            if (dataProvider.DataSourceInfo.SystemInfo is IBwRfcSystemInfo)
            {
                WriteConnectionPropertiesBW(writer, dataProvider);
            }
            else if (dataProvider.DataSourceInfo.SystemInfo is ICloudSystemInfo)
            {
                WriteConnectionPropertiesCloud(writer, dataProvider);
            }
            else if (dataProvider.DataSourceInfo.SystemInfo is IDeprecatedHanaOdbcSystemInfo ||
                dataProvider.DataSourceInfo.SystemInfo is IHttpSystemInfo)
            {
                // This bag is closed in this method, after the branches. The enclosing
                // CustomProperties element is closed by its caller.
                WriteConnectionPropertiesHana(writer, dataProvider);
            }
            writer.WriteEndElement(); //bag
        }

        /// <summary>
        /// Writes the cloud connection entries as String elements into the already open bag. A
        /// missing data source info or connection returns without writing, leaving the bag empty.
        /// If the connection's system info is not ICloudSystemInfo, InvalidOperationException
        /// naming the alias is thrown, and it propagates out of WritePQuery with the document half
        /// written.
        /// </summary>
        private static void WriteConnectionPropertiesCloud(XmlWriter writer, ICrDataProvider dataProvider)
        {
            var dsInfo = dataProvider?.DataSourceInfo;
            if (dsInfo == null)
            {
                return;
            }
            var conn = CrSession.Instance.ConnectionManager.GetConnection(dsInfo.SystemInfo.Alias);
            if (conn == null)
            {
                return;
            }
            if (!(conn.SystemInfo is ICloudSystemInfo si))
            {
                throw new InvalidOperationException("Could not get a cloud system info DS " + dsInfo.SystemInfo.Alias);
            }
            // The logon URL is used for both SI_SERVER and SERVER.
            var systemUrl = si.LogonUrl;
            var tenant = si.Tenant;

            writer.WriteStartElement(cELEMENT_PQUERY_STRING);
            writer.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_SI_SERVER);
            writer.WriteRaw(systemUrl);
            writer.WriteEndElement();

            // SI_SERVER_API is written only for IBwWsSystemInfo connections.
            if (si is IBwWsSystemInfo bwWsSi)
            {
                writer.WriteStartElement(cELEMENT_PQUERY_STRING);
                writer.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_SI_SERVER_API);
                writer.WriteRaw(bwWsSi.ApiUrl);
                writer.WriteEndElement();
            }

            writer.WriteStartElement(cELEMENT_PQUERY_STRING);
            writer.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_SI_SYSTEM_ID);
            writer.WriteRaw(si.SystemId);
            writer.WriteEndElement();

            // SERVERTYPE is always the SERVER constant for cloud systems.
            writer.WriteStartElement(cELEMENT_PQUERY_STRING);
            writer.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_SERVERTYPE);
            writer.WriteRaw(cNAME_ID_CONNECTION_SERVERTYPE_SERVER);
            writer.WriteEndElement();

            writer.WriteStartElement(cELEMENT_PQUERY_STRING);
            writer.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_SERVER);
            writer.WriteRaw(systemUrl);
            writer.WriteEndElement();

            writer.WriteStartElement(cELEMENT_PQUERY_STRING);
            writer.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_TENANT);
            writer.WriteRaw(tenant);
            writer.WriteEndElement();

            // CATALOG is optional. It is written only when the provider's query view exists and
            // exposes an info provider.
            IMdInfoProvider cat = dataProvider.CrQueryView?.QueryView?.getInfoProvider();
            if (cat != null)
            {
                writer.WriteStartElement(cELEMENT_PQUERY_STRING);
                writer.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_CATALOG);
                writer.WriteRaw(cat.getName());
                writer.WriteEndElement();
            }

            writer.WriteStartElement(cELEMENT_PQUERY_STRING);
            writer.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_CUBE);
            // CUBE carries the data source id, not a cube name read from the query.
            writer.WriteRaw(dsInfo.Id);
            writer.WriteEndElement();

            writer.WriteStartElement(cELEMENT_PQUERY_STRING);
            writer.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_PROVIDER);
            // PROVIDER is the system type's ToString text, so for an enum it is the member name.
            writer.WriteRaw(si.SystemType.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement(cELEMENT_PQUERY_STRING);
            writer.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_CATALOGPROPERTYNAME);
            writer.WriteRaw("CATALOG");
            writer.WriteEndElement();

            writer.WriteStartElement(cELEMENT_PQUERY_STRING);
            writer.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_CATALOGPROPERTYNAME);
            writer.WriteRaw("CATALOG");
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes String entries for IDeprecatedHanaOdbcSystemInfo and IHttpSystemInfo connections
        /// into the open bag. Host, port, PROVIDER and PROTOCOL depend on which of the two the
        /// connection's system info is. A null provider, data source info or connection returns
        /// without writing anything.
        /// </summary>
        private void WriteConnectionPropertiesHana(XmlWriter iWriter, ICrDataProvider iDataProvider)
        {
            if (iDataProvider == null)
            {
                return;
            }
            IDataSourceInfo dsInfo = iDataProvider.DataSourceInfo;
            if (dsInfo == null)
            {
                return;
            }
            var conn = CrSession.Instance.ConnectionManager.GetConnection(dsInfo.SystemInfo.Alias);
            if (conn == null)
            {
                return;
            }

            ISystemInfo systemInfo = null;
            // The connection's system info must be one of these two types, because systemInfo is
            // dereferenced for SsoEnabled further down.
            var deprecatedInfo = conn.SystemInfo as IDeprecatedHanaOdbcSystemInfo;
            var httpInfo = conn.SystemInfo as IHttpSystemInfo;
            string host = string.Empty;
            string port = string.Empty;
            bool isDeprecatedHana = false;
            if (deprecatedInfo != null)
            {
                isDeprecatedHana = true;
                // ServerNode is expected in host:port form. "db01:30015" gives host "db01" and
                // port "30015". A value without exactly one colon, such as "db01", leaves both as
                // empty strings, and SERVER and PORT are written empty.
                if (!string.IsNullOrEmpty(deprecatedInfo.ServerNode))
                {
                    string[] serverNodeParts = deprecatedInfo.ServerNode.Split(':');
                    if (serverNodeParts.Length == 2)
                    {
                        host = serverNodeParts[0];
                        port = serverNodeParts[1];
                    }
                }
                systemInfo = deprecatedInfo;
            }
            else if (httpInfo != null)
            {
                host = httpInfo.HostName;
                port = httpInfo.Port;
                string scheme = httpInfo.Scheme;
                systemInfo = httpInfo;

                iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
                iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_SI_SERVER);
                iWriter.WriteRaw(scheme + "://" + host + ":" + port);
                iWriter.WriteEndElement();

                iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
                iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_SI_SYSTEM_ID);
                iWriter.WriteRaw(httpInfo.SystemId);
                iWriter.WriteEndElement();
            }

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_SERVERTYPE);
            iWriter.WriteRaw(cNAME_ID_CONNECTION_SERVERTYPE_SERVER);
            iWriter.WriteEndElement();

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_SERVER);
            // host and port start as empty strings and become null only if the HTTP info returns
            // null. In that case the raw write is skipped and the element is left empty.
            if (host != null)
            {
                iWriter.WriteRaw(host);
            }
            iWriter.WriteEndElement();

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_PORT);
            if (port != null)
            {
                iWriter.WriteRaw(port);
            }
            iWriter.WriteEndElement();

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_AUTHENTYPE);
            // SsoEnabled gives code "2"; otherwise the manual code "1" is written.
            var authenType = systemInfo.SsoEnabled ?
                CrInteropSerializing.cName_ID_CONNECTION_AUTHENTYPE_SSO :
                CrInteropSerializing.cName_ID_CONNECTION_AUTHENTYPE_MANUAL;

            iWriter.WriteRaw(authenType);
            iWriter.WriteEndElement();

            // As for cloud systems, CATALOG appears only when the query view exposes an info
            // provider.
            if (iDataProvider.CrQueryView != null && iDataProvider.CrQueryView.QueryView != null)
            {
                IMdInfoProvider cat = iDataProvider.CrQueryView.QueryView.getInfoProvider();
                if (cat != null)
                {
                    iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
                    iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_CATALOG);
                    iWriter.WriteRaw(cat.getName());
                    iWriter.WriteEndElement();
                }
            }

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_CUBE);
            iWriter.WriteRaw(dsInfo.Id);
            iWriter.WriteEndElement();

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_PROVIDER);
            // Deprecated ODBC systems are labelled BAE with protocol BICS. HTTP systems get HTTP
            // with the request class name as protocol.
            if (isDeprecatedHana)
            {
                iWriter.WriteRaw(cNAME_ID_CONNECTION_PROVIDER_BAE);
            }
            else
            {
                iWriter.WriteRaw(cNAME_ID_CONNECTION_PROVIDER_HTTP);
            }
            iWriter.WriteEndElement();

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_PROTOCOL);
            if (isDeprecatedHana)
            {
                iWriter.WriteRaw(cNAME_ID_CONNECTION_PROTOCOL_BICS);
            }
            else
            {
                iWriter.WriteRaw(cNAME_ID_CONNECTION_PROTOCOL_HTTP);
            }
            iWriter.WriteEndElement();

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_CATALOGPROPERTYNAME);
            iWriter.WriteRaw("CATALOG");
            iWriter.WriteEndElement();

            // A BoeTicket entry needs every step to succeed: the system is not local, a BOE
            // handler exists, an active BOE system is found, its connection is a CrBoeConnection
            // wrapping an ICrSessionWrap, and CreateLogonToken returns non-null. Any failed step
            // silently omits the entry. CreateLogonToken is called on every write.
            if (!iDataProvider.DataSourceInfo.SystemInfo.IsLocal && CrSession.Instance.BoeHandler != null)
            {
                CoBoeSystemInfo boeInfo = CrSession.Instance.BoeHandler.GetActiveBoeSystem();
                if (boeInfo != null)
                {
                    var activeBoe = CrSession.Instance.ConnectionManager.GetConnection(boeInfo.Alias) as core.Connections.Http.CrBoeConnection;
                    if (activeBoe != null)
                    {
                        var crSessionWrap = activeBoe.ConnectionObject as ICrSessionWrap;
                        if (crSessionWrap != null)
                        {
                            string logonToken = crSessionWrap.CreateLogonToken();
                            if (logonToken != null)
                            {
                                iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
                                iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_BOE_TICKET);
                                iWriter.WriteRaw(logonToken);
                                iWriter.WriteEndElement();
                            }
                        }
                    }
                }
            }

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_CONNECTION_CATALOGPROPERTYNAME);
            iWriter.WriteRaw("CATALOG");
            iWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes a nested bag named "0" inside the connection bag. It holds a timestamp, plugin
        /// version, SI_TYPE CONNECTION_PARAMETERS, the connection fragment as SI_VALUE, an optional
        /// SIP_VALUE and the serialization marker. There are no early exits, so an empty fragment
        /// still produces the full bag structure.
        /// </summary>
        private void WriteConnectionPropertiesBW(XmlWriter iWriter, ICrDataProvider iDataProvider)
        {
            iWriter.WriteStartElement(cELEMENT_PQUERY_BAG);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, "0");

            iWriter.WriteStartElement(cELEMENT_PQUERY_DATE);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_TIMESTAMP);
            // DateTime.Now.ToString() gives local time in the current culture's format, so the
            // same moment is written differently on machines with different settings.
            iWriter.WriteElementString(cELEMENT_PQUERY_VALUE, DateTime.Now.ToString());
            iWriter.WriteEndElement();

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_PLUGIN_VERSION);
            iWriter.WriteRaw("1");
            iWriter.WriteEndElement();

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_TYPE);
            iWriter.WriteRaw(cNAME_ID_CONNECTION_PARAMETERS);
            iWriter.WriteEndElement();

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_VALUE);
            // The fragment is markup, not text. WriteRaw inserts it unescaped, so
            // CONNECTION_PARAMETERS becomes a child element of this String element.
            string content = WriteConnectionPropertiesBW_Value(iDataProvider);
            iWriter.WriteRaw(content);
            iWriter.WriteEndElement();

            // The data source's system info decides whether SIP_VALUE is written, but its content
            // comes from the connection's system info. An empty builder result still yields an
            // empty element.
            if (iDataProvider.DataSourceInfo.SystemInfo.SystemInfoProvider != null)
            {
                iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
                iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_SIP_VALUE);
                string systemInfoProviderValue = WriteSystemInfoProvidersConnection(iDataProvider);

                iWriter.WriteRaw(systemInfoProviderValue);
                iWriter.WriteEndElement();
            }

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_SERIALIZATION);
            iWriter.WriteRaw(cNAME_ID_SERIALIZATION_XML);
            iWriter.WriteEndElement();

            iWriter.WriteEndElement(); //bag
        }

        /// <summary>
        /// Builds the SYSTEM_INFO_PROVIDER fragment as a string, with each value wrapped in CDATA.
        /// Returns an empty string with no wrapper when the provider, data source info or
        /// connection is missing, or when the connection is not IBwRfcSystemInfo.
        /// </summary>
        private string WriteSystemInfoProvidersConnection(ICrDataProvider iDataProvider)
        {
            string result = "";
            if (iDataProvider == null)
            {
                return result;
            }
            IDataSourceInfo dsInfo = iDataProvider.DataSourceInfo;
            if (dsInfo == null)
            {
                return result;
            }
            var conn = CrSession.Instance.ConnectionManager.GetConnection(dsInfo.SystemInfo.Alias);
            if (conn == null)
            {
                return result;
            }
            if (conn.SystemInfo is IBwRfcSystemInfo bwInfo)
            {
                // Without an ISacSystemInfo provider, only SERVERTYPE and SIP_SYSTEM_ID are
                // written. SIP_SYSTEM_ID gets an empty CDATA section when the provider is null,
                // because string.Format writes null arguments as empty text.
                var systemInfoProvider = bwInfo.SystemInfoProvider as ISacSystemInfo;
                result += "<SYSTEM_INFO_PROVIDER>";
                result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SERVERTYPE, cNAME_ID_CONNECTION_SERVERTYPE_SERVER));
                result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SIP_SYSTEM_ID, bwInfo?.SystemInfoProvider?.SystemId));
                if (systemInfoProvider != null)
                {
                    result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SIP_SYSTEM_NAME, systemInfoProvider.SystemName));
                    result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SIP_LOGIN_URL, systemInfoProvider.LogonUrl));
                    result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SIP_HOST_NAME, systemInfoProvider.HostName));
                    result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SIP_PORT, systemInfoProvider.Port));
                    result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SIP_BOECUID, systemInfoProvider.BoeCuid));
                    // Flags passed through a ternary use the lower-case true/false constants.
                    result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SIP_LIVE_DATA_CONNECTION, systemInfoProvider.EnabledForLiveDataConnections ? cELEMENT_PQUERY_BOOL_TRUE : cELEMENT_PQUERY_BOOL_FALSE));
                    result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SIP_SYSTEM_DESC, systemInfoProvider.SystemDescription));
                    result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SIP_SSO_ENABLED, systemInfoProvider.SsoEnabled));
                    result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SIP_IS_LIVE_DATA_CONTAINER, systemInfoProvider.IsLiveDataConnectionsContainer));
                    result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SIP_IS_BOE_DATASOURCE, systemInfoProvider.IsBoeDataSource ? cELEMENT_PQUERY_BOOL_TRUE : cELEMENT_PQUERY_BOOL_FALSE));
                }
            }
            else
            {
                return result;
            }
            result += "</SYSTEM_INFO_PROVIDER>";
            return result;
        }

        /// <summary>
        /// Builds the CONNECTION_PARAMETERS fragment from concatenated elements with CDATA values;
        /// WriteConnectionPropertiesBW writes it raw. Returns an empty string when the provider,
        /// data source info or connection is missing, or when the connection's system info is not
        /// IBwRfcSystemInfo. In that case the caller writes an empty SI_VALUE.
        /// </summary>
        private string WriteConnectionPropertiesBW_Value(ICrDataProvider iDataProvider)
        {
            string result = "";
            if (iDataProvider == null)
            {
                return result;
            }
            IDataSourceInfo dsInfo = iDataProvider.DataSourceInfo;
            if (dsInfo == null)
            {
                return result;
            }
            var conn = CrSession.Instance.ConnectionManager.GetConnection(dsInfo.SystemInfo.Alias);
            if (conn == null)
            {
                return result;
            }
            if (!(conn.SystemInfo is IBwRfcSystemInfo bwInfo))
            {
                return result;
            }

            // Each entry has the form <KEY><![CDATA[value]]></KEY>. A null property becomes an
            // empty CDATA section, because string.Format writes null arguments as empty text.
            result += "<CONNECTION_PARAMETERS>";
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SERVERTYPE, cNAME_ID_CONNECTION_SERVERTYPE_SERVER));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SYSID, bwInfo.SystemId));
            // ASHOST is filled from MessageServerName.
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_ASHOST, bwInfo.MessageServerName));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_GROUP, bwInfo.ServerGroup));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SYSNR, bwInfo.SystemNumber));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SYSNAME, bwInfo.SystemName));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_CLIENT, bwInfo.Client));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_LANG, bwInfo.Language));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_BOECUID, bwInfo.BoeCuid));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SYSTEM_INFO_PROVIDER_ID, bwInfo.SystemInfoProviderId));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SNCNOSSO, bwInfo.SncNoSso));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_GATEWAY_HOST, bwInfo.GatewayHost));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_ORIGIN, bwInfo.Origin));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_IS_LAUNCHED_WITH_SNC, bwInfo.IsLaunchedWithSnc ? cELEMENT_PQUERY_BOOL_TRUE : cELEMENT_PQUERY_BOOL_FALSE));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SNC_QUALITY, bwInfo.SncQuality));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SNC_PARTNER_NAME, bwInfo.SncPartnerName));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_IS_LOCAL, bwInfo.IsLocal ? cELEMENT_PQUERY_BOOL_TRUE : cELEMENT_PQUERY_BOOL_FALSE));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SYSTEM_DESC, bwInfo.SystemDescription));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SYSTEM_ID_ON_SYSTEM_INFO_PROVIDER, bwInfo.SystemIdOnSystemInfoProvider));
            // SAVELANG is always written as false.
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_SAVELANG, cELEMENT_PQUERY_BOOL_FALSE));
            // AUTHENTYPE follows SsoEnabled: "1" when off, "2" when on, matching the Hana writer's
            // choice.
            var systemType = !bwInfo.SsoEnabled ?
                CrInteropSerializing.cName_ID_CONNECTION_AUTHENTYPE_MANUAL
                : CrInteropSerializing.cName_ID_CONNECTION_AUTHENTYPE_SSO;
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_AUTHENTYPE, systemType));

            IMdInfoProvider cat = iDataProvider.CrQueryView?.QueryView?.getInfoProvider();
            if (cat != null)
            {
                result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_CATALOG, cat.getName()));
            }
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_CUBE, dsInfo.Id));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_PROVIDER, cNAME_ID_CONNECTION_PROVIDER_BW_7_0));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_PROTOCOL, cNAME_ID_CONNECTION_PROTOCOL_BICS));
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_CATALOGPROPERTYNAME, cNAME_ID_CONNECTION_CATALOGPROPERTYNAME_CATALOG));

            // BW_TICKET is appended only when the ticket provider returns a non-null ticket for
            // the data source's SystemId and RuntimeId.
            var ticket = core.Connections.BusinessWarehouse.Authentication.BwTicketProvider.Empty.GetAssertionTicket(iDataProvider.DataSourceInfo.SystemInfo.SystemId, iDataProvider.DataSourceInfo.SystemInfo.RuntimeId, true);

            if (ticket != null)
            {
                result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cName_ID_CONNECTION_BW_TICKET, ticket));
            }

            // Same BoeTicket lookup chain as the Hana writer. The token is added here as a CDATA
            // element inside the fragment, not as a String element.
            if (!iDataProvider.DataSourceInfo.SystemInfo.IsLocal && CrSession.Instance.BoeHandler != null)
            {
                CoBoeSystemInfo boeInfo = CrSession.Instance.BoeHandler.GetActiveBoeSystem();
                if (boeInfo != null)
                {
                    var activeBoe = CrSession.Instance.ConnectionManager.GetConnection(boeInfo.Alias) as core.Connections.Http.CrBoeConnection;
                    if (activeBoe?.ConnectionObject is ICrSessionWrap crSessionWrap)
                    {
                        string logonToken = crSessionWrap.CreateLogonToken();
                        if (logonToken != null)
                        {
                            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_CONNECTION_BOE_TICKET, logonToken));
                        }
                    }
                }
            }

            //Set Datasource detail information
            string dataSourceObjectTypeName;
            // CONNECTION_DEFINITION is LOCAL or BIP, depending on whether the data source's system
            // info is local.
            if (iDataProvider.DataSourceInfo.SystemInfo.IsLocal)
            {
                dataSourceObjectTypeName = ConnectionDefinitionTypes.LOCAL.ToString();
            }
            else
            {
                dataSourceObjectTypeName = ConnectionDefinitionTypes.BIP.ToString();
            }

            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_DATASOURCE_CONNECTIONDEFINITION, dataSourceObjectTypeName));

            // A pQuery gives PQUERY with its CUID and id. Otherwise a non-empty BoeCuid gives
            // BIPCONNECTIONWITHDATASOURCE_QUERY or _CUBE with CUID, id and name. Otherwise Type
            // maps to BWQUERY, BWQUERYVIEW or BWCUBE. Example: empty BoeCuid and Type "QueryView"
            // give BWQUERYVIEW, with no CUID, id or name entries.
            string sDataSourceObjectType = string.Empty;
            string boeCuid = string.Empty;
            string name = string.Empty;
            int boeId = 0;
            DataSourceObjectTypes eDataSourceObjectType;
            if (iDataProvider.DataSourceInfo.IsPQuery)
            {
                eDataSourceObjectType = DataSourceObjectTypes.PQUERY;
                sDataSourceObjectType = eDataSourceObjectType.ToString();
                boeCuid = iDataProvider.DataSourceInfo.BoeCuid;
                boeId = iDataProvider.DataSourceInfo.BoeId;
            }
            else if (!string.IsNullOrEmpty(iDataProvider.DataSourceInfo.BoeCuid))
            {
                boeCuid = iDataProvider.DataSourceInfo.BoeCuid;
                boeId = iDataProvider.DataSourceInfo.BoeId;
                name = iDataProvider.DataSourceInfo.Name;
                if (iDataProvider.DataSourceInfo.Type == "Query")
                {
                    eDataSourceObjectType = DataSourceObjectTypes.BIPCONNECTIONWITHDATASOURCE_QUERY;
                    sDataSourceObjectType = eDataSourceObjectType.ToString();
                }
                else if (iDataProvider.DataSourceInfo.Type == "Cube")
                {
                    eDataSourceObjectType = DataSourceObjectTypes.BIPCONNECTIONWITHDATASOURCE_CUBE;
                    sDataSourceObjectType = eDataSourceObjectType.ToString();
                }
                else
                {
                    // An unmapped Type is logged here as an error and in the last branch as a
                    // warning. Either way the object type stays empty, and the
                    // DATA_SOURCE_OBJECT_TYPE element is still written with an empty CDATA
                    // section.
                    CoLogger.Write(string.Format("DataSourceInfo.BoeCuid is not null or empty and DataSourceInfo.Type is {0}. This case is not supported!", iDataProvider.DataSourceInfo.Type), CoLogger.Severity.Error);
                }
            }
            else
            {
                if (iDataProvider.DataSourceInfo.Type == "Query")
                {
                    eDataSourceObjectType = DataSourceObjectTypes.BWQUERY;
                    sDataSourceObjectType = eDataSourceObjectType.ToString();
                }
                else if (iDataProvider.DataSourceInfo.Type == cNAME_ID_TYPE_QUERY_VIEW)
                {
                    eDataSourceObjectType = DataSourceObjectTypes.BWQUERYVIEW;
                    sDataSourceObjectType = eDataSourceObjectType.ToString();
                }
                else if (iDataProvider.DataSourceInfo.Type == "Cube")
                {
                    eDataSourceObjectType = DataSourceObjectTypes.BWCUBE;
                    sDataSourceObjectType = eDataSourceObjectType.ToString();
                }
                else
                {
                    CoLogger.Write(string.Format("iDataProvider.DataSourceInfo.Type not set as it is {0}, no mapping in the if statements", iDataProvider.DataSourceInfo.Type), CoLogger.Severity.Warning);
                }
            }
            result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_ID_DATASOURCE_DATA_SOURCE_OBJECT_TYPE, sDataSourceObjectType));

            // The three optional details are written only when set: the CUID when non-empty, the
            // numeric id when greater than zero, the name when non-empty. The name is filled only
            // in the BoeCuid branch.
            if (!string.IsNullOrEmpty(boeCuid))
            {
                result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_DATA_SOURCE_INFO_BOE_ID, boeCuid));
            }
            if (boeId > 0)
            {
                result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_DATA_SOURCE_INFO_BOE_ID2, boeId));
            }
            if (!string.IsNullOrEmpty(name))
            {
                result += (string.Format("<{0}><![CDATA[{1}]]></{0}>", cNAME_DATA_SOURCE_INFO_NAME, name));
            }

            //Set documentModel item details
            result += WriteItemGridProperties(iDataProvider);

            // Grid details are appended before this closing tag, so they end up inside
            // CONNECTION_PARAMETERS.
            result += (string.Format("</{0}>", cNAME_ID_CONNECTION_PARAMETERS));

            return result;
        }

        /// <summary>
        /// Returns the MI_NUMBER_OF_NEW_LINES element for the first CrModelItemGrid in ItemList, or
        /// an empty string when there is none. ItemList must not be null. Example: IntegerValue 3
        /// gives &lt;MI_NUMBER_OF_NEW_LINES&gt;&lt;![CDATA[3]]&gt;&lt;/MI_NUMBER_OF_NEW_LINES&gt;.
        /// </summary>
        private string WriteItemGridProperties(ICrDataProvider iDataProvider)
        {
            string result = string.Empty;

            var modelItem = iDataProvider.ItemList.FirstOrDefault(x => x is core.models.CrModelItemGrid) as core.models.CrModelItemGrid;
            if (modelItem != null)
            {
                result += (string.Format("<{0}><![CDATA[{1}]]></{2}>", cNAME_ID_DATASOURCE_MODEL_ITEM_NUMBER_OF_NEW_LINES,
                                                                       modelItem.NumberOfNewLines.IntegerValue,
                                                                       cNAME_ID_DATASOURCE_MODEL_ITEM_NUMBER_OF_NEW_LINES));
            }
            return result;
        }

        /// <summary>
        /// Writes the queries part of the pQuery xml with the current state of the {ICrDataProvider}.
        /// </summary>
        /// <param name="iWriter"></param>
        /// <param name="iDataProvider"></param>
        private void WritePQueryCustomPropertiesQueriesPart(XmlWriter iWriter, ICrDataProvider iDataProvider)
        {
            // SI_QUERIES bag in the infoobject namespace. It wraps exactly one inner bag holding
            // the query view state.
            iWriter.WriteStartElement(cELEMENT_PQUERY_BAG, cATTRIBUTE_NAMESPACE_INFOOBJECT);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_QUERIES);

            //write state xml part
            WritePQueryCustomPropertiesQueriesStateXmlPart(iWriter, iDataProvider);

            iWriter.WriteEndElement();
        }

        /// <summary>
        /// The inner bag named "0" has the same layout as the BW connection bag: timestamp, plugin
        /// version, SI_TYPE QueryView, the state as SI_VALUE, then the serialization marker. The
        /// two closing calls at the end close the serialization String and then this bag.
        /// </summary>
        private void WritePQueryCustomPropertiesQueriesStateXmlPart(XmlWriter iWriter, ICrDataProvider iDataProvider)
        {
            iWriter.WriteStartElement(cELEMENT_PQUERY_BAG);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, "0");

            iWriter.WriteStartElement(cELEMENT_PQUERY_DATE);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_TIMESTAMP);
            iWriter.WriteElementString(cELEMENT_PQUERY_VALUE, DateTime.Now.ToString());
            iWriter.WriteEndElement();

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_PLUGIN_VERSION);
            iWriter.WriteRaw(cNAME_ID_PLUGIN_VERSION_QUERY_VIEW);
            iWriter.WriteEndElement();

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_TYPE);
            iWriter.WriteRaw(cNAME_ID_TYPE_QUERY_VIEW);
            iWriter.WriteEndElement();

            WriteStateXml(iWriter, iDataProvider);

            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_SERIALIZATION);
            iWriter.WriteRaw(cNAME_ID_SERIALIZATION_XML);
            iWriter.WriteEndElement();
            iWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the document model's state xml into a string element.
        /// </summary>
        /// <param name="iWriter"></param>
        /// <param name="iDataProvider"></param>
        private void WriteStateXml(XmlWriter iWriter, ICrDataProvider iDataProvider)
        {
            // Writes the SI_VALUE String element. It is written even when no state XML is
            // available, in which case it is empty.
            iWriter.WriteStartElement(cELEMENT_PQUERY_STRING);
            iWriter.WriteAttributeString(cATTRIBUTE_NAME_ID, cNAME_ID_VALUE);

            String bicsStateXml = iDataProvider.GetCurrentStateXml(mIncludePrompts
                ? StateXmlType.WithVariables : StateXmlType.WithoutVariables);
            if (!string.IsNullOrEmpty(bicsStateXml))
            {
                if (this.mCompressBicsStateXml)
                {
                    // The compressed result is written raw exactly as CoCompressorUtil returns it.
                    bicsStateXml = CoCompressorUtil.Compress(bicsStateXml);
                }
                else
                {
                    // Uncompressed XML is embedded as markup, so its declaration is cut off.
                    // Everything up to and including the first "?>" is dropped, so '<?xml
                    // version="1.0"?><state/>' becomes '<state/>'. An XML declaration may not
                    // appear inside another document.
                    int index = bicsStateXml.IndexOf("?>");
                    bicsStateXml = bicsStateXml.Substring(index + 2);
                }
                iWriter.WriteRaw(bicsStateXml);
            }
            iWriter.WriteEndElement();
        }

        #region Helper Functions

        /// <summary>
        /// Tries to get the connection QName from the datasource info and returns true, if the QName has an connection QName.
        /// </summary>
        /// <param name="iDsInfo"></param>
        private bool TryGetConnectionValue_PQuery(IDataSourceInfo iDsInfo, ref string rValue)
        {
            // Succeeds for pQuery data sources whose RefBoeCuid differs from the local marker,
            // copying RefBoeCuid as the value. iDsInfo must be non-null, because it is
            // dereferenced directly.
            bool status = false;
            if (iDsInfo.IsPQuery && iDsInfo.RefBoeCuid != cELEMENT_PQUERY_CONNECTION_VALUE_LOCAL)
            {
                rValue = iDsInfo.RefBoeCuid;
                status = true;
            }
            return status;
        }

        /// <summary>
        /// Tries to get the connection QName from the datasource info and returns true, if the QName has an connection QName.
        /// </summary>
        /// <param name="iDsInfo"></param>
        private bool TryGetConnectionValue_Query(IDataSourceInfo iDsInfo, ref string rValue)
        {
            // Succeeds whenever the data source has a non-empty BoeCuid, pQuery or not. Because it
            // runs only after the pQuery check, a pQuery with a usable reference never reaches it.
            bool status = false;
            if (!string.IsNullOrEmpty(iDsInfo.BoeCuid))
            {
                rValue = iDsInfo.BoeCuid;
                status = true;
            }
            return status;
        }

        /// <summary>
        /// Tries to get the connection QName from the system info of the data provider and returns true, if it could be built.
        /// </summary>
        /// <param name="iDataProvider"></param>
        private bool TryGetConnectionValue_System(ICrDataProvider iDataProvider, ref string rValue)
        {
            // Succeeds only when the system has a non-empty BoeCuid and the query view's
            // BicsObject is a BICS IQueryView. The value is BoeCuid/catalog/id: system CUID
            // "Ab12", info provider "CAT1" and data source id "Q1" give "Ab12/CAT1/Q1". Any
            // missing object returns false and leaves rValue unchanged.
            if (iDataProvider == null)
            {
                return false;
            }
            CrQueryView queryView = iDataProvider.CrQueryView;
            if (queryView == null)
            {
                return false;
            }
            IDataSourceInfo dsInfo = iDataProvider.DataSourceInfo;
            if (dsInfo == null)
            {
                return false;
            }
            ISystemInfo systemInfo = iDataProvider.DataSourceInfo.SystemInfo;
            if (systemInfo == null)
            {
                return false;
            }
            bool status = false;
            if (!string.IsNullOrEmpty(systemInfo.BoeCuid))
            {
                var bicsQueryView = queryView.BicsObject as bics.dataaccess.consumer.queryview.IQueryView;
                if (bicsQueryView != null)
                {
                    // getInfoProvider() is dereferenced without a null check here, so a query view
                    // that reaches this line must have an info provider.
                    string cat = bicsQueryView.getInfoProvider().getName();
                    rValue = systemInfo.BoeCuid + "/" + cat + "/" + dsInfo.Id;
                    status = true;
                }
            }
            return status;
        }

        /// <summary>
        /// Tries to get the server name from the systeminfo and returns true, if the server name could be retrieved.
        /// </summary>
        /// <param name="iDsInfo"></param>
        private bool TryGetConnectionServer_BW(IDataSourceInfo iDsInfo, ref string rValue)
        {
            // Succeeds only for IBwRfcSystemInfo data sources. A null data source info returns
            // false.
            if (iDsInfo == null)
            {
                return false;
            }
            bool status = false;
            if (iDsInfo.SystemInfo is IBwRfcSystemInfo bwInfo)
            {
                // The check is on MessageServerName, but the value taken is SystemName. A null
                // MessageServerName falls through to the Hana and plain system-name options.
                if (bwInfo.MessageServerName != null)
                {
                    rValue = bwInfo.SystemName;
                    status = true;
                }
            }
            return status;
        }

        /// <summary>
        /// Tries to get the server name from the systeminfo and returns true, if the server name could be retrieved.
        /// </summary>
        /// <param name="iDsInfo"></param>
        private bool TryGetConnectionServer_Hana(IDataSourceInfo iDsInfo, ref string rValue)
        {
            // Looks up the live connection by alias and succeeds only for
            // IDeprecatedHanaOdbcSystemInfo. ServerNode is returned unsplit, whereas
            // WriteConnectionPropertiesHana splits it into host and port.
            if ((iDsInfo)?.SystemInfo == null)
            {
                return false;
            }
            var conn = CrSession.Instance.ConnectionManager.GetConnection(iDsInfo.SystemInfo.Alias);
            if (!(conn?.SystemInfo is IDeprecatedHanaOdbcSystemInfo hanaOdbcSystemInfo))
            {
                return false;
            }
            rValue = hanaOdbcSystemInfo.ServerNode;
            return true;
        }

        /// <summary>
        /// Tries to get the server name from the systeminfo and returns it.
        /// </summary>
        /// <param name="iDsInfo"></param>
        private static string GetConnectionServer(IDataSourceInfo iDsInfo)
        {
            // Last-resort server name: the SystemName of the data source's system info, or an
            // empty string when the data source info or its system info is null.
            string result = "";
            if (iDsInfo == null)
            {
                return result;
            }
            if (iDsInfo.SystemInfo == null)
            {
                return result;
            }
            result = iDsInfo.SystemInfo.SystemName;
            return result;
        }
        #endregion

        #endregion
    }
}
