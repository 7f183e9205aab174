/*
 * Builds a read-only view of a pquery XML document. The constructor stores the document and reads
 * the connection, the custom properties and the header fields into properties once. Header fields
 * come from the first element of each name anywhere in the document. Missing or unparseable values
 * become an empty string, -1 or DateTime.MinValue. The custom-property tree read from the root's
 * CustomProperties child feeds the derived members: the query view text, grid flags from the
 * SI_CUSTOM_GRID bag, and connection and chart parameter dictionaries parsed from XML held inside
 * the see_custom_properties bag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// Implements three wrapper interfaces over one parsed document, so every interface member
    /// reads from the same XDocument and custom-property tree.
    /// </summary>
    public class CrPQuery : ICrPQuerytInfoObjectWrap, ICrInfoObjectWrap, ICrOlapConnectionInfoObjectWrap
    {
        #region private members

        /// <summary>
        /// Source document queried by every Read method and GetElement overload, so it must be
        /// assigned before CreateFromXML runs.
        /// </summary>
        private XDocument _xDoc;
        /// <summary>
        /// Filled lazily by GetConnectionParameters and kept only once a non-empty parameter set
        /// has been found.
        /// </summary>
        private Dictionary<string, string> _connectionParameters;
        /// <summary>
        /// Value that an SI_TYPE entry must equal for GetQueryView to take that bag's SI_VALUE.
        /// </summary>
        internal const string QUERY_VIEW_BAG_PROPERTY_NAME = "QueryView";

        #endregion private members

        #region properties
        public CrPQueryConnection Connection { get; private set; }
        public DateTime CreationTime { get; private set; }
        public string Cuid { get; private set; }

        public Dictionary<string, int> ConditionalFormattings { get; private set; }
        public CrCustomProperties CustomProperties { get; private set; }
        public string Description { get; set; }
        public string GUID { get; private set; }
        public int Id { get; private set; }
        public string Kind { get; private set; }
        public string Name { get; set; }
        public string Owner { get; private set; }
        public long ChildrenCount { get; private set; }
        public string OwnerCuid { get; private set; }
        public string ParentCuid { get; private set; }
        /// <summary>
        /// Recomputed from the custom-property tree on every read.
        /// </summary>
        public string QueryView { get { return GetQueryView(); } set { } }
        public string RUID { get; private set; }
        public DateTime UpdateTime { get; private set; }
        #endregion properties

        #region constructor and initializiation

        /// <summary>
        /// Parses eagerly, so any exception from reading reaches the caller of the constructor.
        /// Causes include missing Connection children, bad bool or number text, and a custom
        /// property without nameID.
        /// </summary>
        public CrPQuery(XDocument iXDocument)
        {
            try
            {
                _xDoc = iXDocument;
                // The bool result is not checked. A root other than pquery therefore leaves every
                // property at its default: null strings, Id 0 and a null Connection.
                CreateFromXML();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private bool CreateFromXML()
        {
            XElement root = _xDoc.Root;

            // The comparison is case-insensitive through ToLower, so PQuery passes. XName.ToString
            // prefixes a namespace in braces, so a root in a namespace does not match.
            if (string.IsNullOrEmpty(root.Name.ToString()) ||
                    root.Name.ToString().ToLower() != "pquery")
                return false;

            // The Connection element is found anywhere in the document by nameID SI_CONNECTION,
            // but CustomProperties only as a direct child of the root.
            Connection = ReadConnection();
            CustomProperties = ReadCustomPropertiesElement(root);

            CreationTime = ReadCreationTime();
            Cuid = ReadCUID();
            Description = ReadDescription();
            GUID = ReadGUID();
            Kind = ReadKind();
            Owner = ReadOwner();
            OwnerCuid = ReadOwnerCUID();
            ParentCuid = ReadParentCUID();
            RUID = ReadRUID();
            Id = ReadId();
            Name = ReadName();
            UpdateTime = ReadUpdateTime();

            return true;
        }

        #endregion constructor and initializiation

        /// <summary>
        /// Gets localized resource name of the object as defined in the CMC (explorer). May be an empty string.
        /// </summary>
        /// <param name="locale">Locale of the resource name.</param>
        /// <returns>Resource name.</returns>
        public string GetLocalizedName(string locale)
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets localized resource description of the object as defined in the CMC (explorer). May be an empty string.
        /// </summary>
        /// <param name="locale">Locale of the resource description.</param>
        /// <returns>Resource description.</returns>
        public string GetLocalizedDescription(string locale)
        {
            return string.Empty;
        }

        public void UpdateQueryData(IDataSourceInfo iDsInfo, CrQueryView iQueryView)
        {
        }
        public void UpdatePQueryConnection(CrPQueryConnection iConnection)
        {

        }
        public void UpdateQueryViewXml(string iQueryViewXml)
        {

        }

        #region read Elements

        /// <summary>
        /// Returns null when no Connection element with nameID SI_CONNECTION exists. Once one is
        /// found, its Value, IsReference, Server and Type children must all be present, or the
        /// .Value access throws NullReferenceException. IsReference must read true or false in any
        /// case for bool.Parse.
        /// </summary>
        internal CrPQueryConnection ReadConnection()
        {
            XElement connectionElement = GetElement("Connection", "SI_CONNECTION");
            if (connectionElement == null)
                return null;

            return new CrPQueryConnection
            {
                CUID = GetElement(connectionElement, "Value").Value,
                IsReference = bool.Parse(GetElement(connectionElement, "IsReference").Value),
                Server = GetElement(connectionElement, "Server").Value,
                Type = GetElement(connectionElement, "Type").Value
            };
        }

        /// <summary>
        /// This and the other string readers return string.Empty when the element is missing or has
        /// no text. GetElement takes the first element with that local name at any depth, so a
        /// nested element of the same name earlier in document order is the one read.
        /// </summary>
        private string ReadCUID()
        {
            XElement cuid = GetElement("CUID");
            if (cuid == null || string.IsNullOrEmpty(cuid.Value))
                return string.Empty;

            return cuid.Value;
        }

        private string ReadGUID()
        {
            XElement guid = GetElement("GUID");
            if (guid == null || string.IsNullOrEmpty(guid.Value))
                return string.Empty;

            return guid.Value;
        }

        private string ReadKind()
        {
            XElement kind = GetElement("Kind");
            if (kind == null || string.IsNullOrEmpty(kind.Value))
                return string.Empty;
            return kind.Value;
        }

        private string ReadOwner()
        {
            XElement owner = GetElement("Owner");
            if (owner == null || string.IsNullOrEmpty(owner.Value))
                return string.Empty;
            return owner.Value;
        }
        private string ReadOwnerCUID()
        {
            XElement ownerCuid = GetElement("OwnerCUID");
            if (ownerCuid == null || string.IsNullOrEmpty(ownerCuid.Value))
                return string.Empty;
            return ownerCuid.Value;
        }
        private string ReadParentCUID()
        {
            XElement parentCuid = GetElement("ParentCUID");
            if (parentCuid == null || string.IsNullOrEmpty(parentCuid.Value))
                return string.Empty;
            return parentCuid.Value;
        }
        private string ReadRUID()
        {
            XElement ruid = GetElement("RUID");
            if (ruid == null || string.IsNullOrEmpty(ruid.Value))
                return string.Empty;
            return ruid.Value;
        }

        /// <summary>
        /// Returns null when the given parent has no direct CustomProperties child.
        /// GetChartOrConnectionParameters, GetQueryBag and GetCustomGridBag treat that as having no
        /// properties.
        /// </summary>
        internal CrCustomProperties ReadCustomPropertiesElement(XElement parentElement)
        {
            XElement customProperties = GetElement(parentElement, "CustomProperties");
            if (customProperties == null)
                return null;

            return ReadCustomProperties(customProperties);
        }

        /// <summary>
        /// Recursive: each child's local name selects the value type and its nameID attribute gives
        /// the property name. A Bag child recurses into a nested CrCustomProperties.
        /// </summary>
        internal CrCustomProperties ReadCustomProperties(XElement parentElement)
        {
            CrCustomProperties customProps = new CrCustomProperties();
            foreach (XElement subElement in parentElement.Elements())
            {
                // Every child must carry nameID; otherwise Attribute returns null and .Value
                // throws NullReferenceException.
                string customPropertyName = subElement.Attribute("nameID").Value;
                string customPropertyValue = subElement.Value;

                // XElement.Value is the concatenated text of all descendants, so a Bag whose
                // entries hold no text is skipped, just like an empty scalar.
                if (string.IsNullOrEmpty(customPropertyValue))
                    continue;

                string type = subElement.Name.LocalName;
                // Element names other than these six fall through the switch and are dropped.
                switch (type)
                {
                    case "Bag":
                        customProps.AddCustomProperites(customPropertyName, ReadCustomProperties(subElement));
                        break;
                    case "Bool":
                        // bool.Parse accepts only true or false in any case. The double and date
                        // parses below follow the current culture, and all of them throw
                        // FormatException on malformed text.
                        customProps.AddBoolProperty(customPropertyName, bool.Parse(customPropertyValue));
                        break;
                    case "Double":
                        customProps.AddDoubleProperty(customPropertyName, double.Parse(customPropertyValue));
                        break;
                    case "Date":
                        customProps.AddDateProperty(customPropertyName, DateTime.Parse(customPropertyValue));
                        break;
                    case "Integer":
                        customProps.AddIntegerProperty(customPropertyName, int.Parse(customPropertyValue));
                        break;
                    case "String":
                        // String entries keep their child nodes as serialized text, so markup
                        // inside the element, such as an embedded XML document, keeps its tags
                        // instead of being flattened as Value would.
                        IEnumerable<XNode> nodes = subElement.Nodes();
                        if (nodes != null)
                        {
                            customPropertyValue = string.Concat(nodes);
                            customProps.AddStringProperty(customPropertyName, customPropertyValue);
                        }
                        break;
                }
            }

            return customProps;
        }

        /// <summary>
        /// Missing, empty or unparseable text gives default(DateTime), which is DateTime.MinValue.
        /// TryParse uses the current culture.
        /// </summary>
        private DateTime ReadCreationTime()
        {
            XElement creationTime = GetElement("CreationTime");
            if (creationTime == null || string.IsNullOrEmpty(creationTime.Value))
                return default(System.DateTime);

            DateTime result;
            if (!DateTime.TryParse(creationTime.Value, out result))
                return default(DateTime);

            return result;
        }

        private string ReadDescription()
        {
            XElement description = GetElement("Description");
            if (description == null || string.IsNullOrEmpty(description.Value))
                return string.Empty;
            return description.Value;
        }

        /// <summary>
        /// Returns -1 for missing, empty or non-integer text: "42" gives 42 and "4x" gives -1. The
        /// explicit -1 on failure is needed because TryParse sets result to 0.
        /// </summary>
        private int ReadId()
        {
            XElement id = GetElement("ID");
            if (id == null || string.IsNullOrEmpty(id.Value))
                return -1;

            int result = -1;
            if (int.TryParse(id.Value, out result) == false)
                return -1;

            return result;
        }

        private string ReadName()
        {
            XElement name = GetElement("Name");
            if (name == null || string.IsNullOrEmpty(name.Value))
                return string.Empty;
            return name.Value;
        }

        /// <summary>
        /// Returns the SI_VALUE of the first child bag of SI_QUERIES whose SI_TYPE equals
        /// QueryView. Returns an empty string when there are no custom properties, no SI_QUERIES
        /// bag or no match.
        /// </summary>
        private string GetQueryView()
        {
            string result = string.Empty;
            if (CustomProperties != null)
            {
                CrCustomProperty customQueriesBag = GetQueryBag();
                if (customQueriesBag == null)
                    return string.Empty;

                CrCustomProperties customProperties = customQueriesBag.Value as CrCustomProperties;

                // The loop stops as soon as result is non-empty, so the first match is used. A
                // match whose SI_VALUE is an empty string lets the search continue into later
                // bags.
                for (int i = 0; i < customProperties.Count && result == string.Empty; i++)
                {
                    CrCustomProperties queryViewBag = customProperties.GetProperty(i).Value as CrCustomProperties;

                    if (queryViewBag != null)
                    {
                        CrCustomProperty siType = queryViewBag.GetProperty(CrCustomProperties.SI_TYPE);
                        // Object.Equals on the stored value, so SI_TYPE must hold exactly the
                        // string QueryView, case-sensitive.
                        if (siType != null && siType.Value.Equals(QUERY_VIEW_BAG_PROPERTY_NAME))
                        {
                            CrCustomProperty siValue = queryViewBag.GetProperty(CrCustomProperties.SI_VALUE);
                            if (siValue != null)
                            {
                                // The cast requires SI_VALUE to hold a string; any other type
                                // throws InvalidCastException.
                                result = (string)siValue.Value;
                            }
                        }
                    }
                }
            }

            return result;
        }

        private DateTime ReadUpdateTime()
        {
            XElement updateTime = GetElement("UpdateTime");
            if (updateTime == null || string.IsNullOrEmpty(updateTime.Value))
                return default(System.DateTime);

            DateTime result;
            if (!DateTime.TryParse(updateTime.Value, out result))
                return default(DateTime);

            return result;
        }

        #endregion read Elements

        #region ICrChartDefinition member

        /// <summary>
        /// Computed on each access by CrBoeConnectionsHelper from the connection parameters and
        /// this object.
        /// </summary>
        public CrConnectionTypes ConnectionType { get { return CrBoeConnectionsHelper.GetConnectionType(GetConnectionParameters(), this); } }

        public Dictionary<string, string> ConnectionParameters { get { return GetConnectionParameters(); } }

        /// <summary>
        /// Uses the connection parameter when present, parsed with int.Parse, which throws on
        /// non-numeric text. Otherwise it takes the default from a new PlanningConfiguration.
        /// </summary>
        public int NumberOfNewLines
        {
            get
            {
                var cp = GetConnectionParameters();
                if (cp.ContainsKey(CrInteropSerializing.cNAME_ID_DATASOURCE_MODEL_ITEM_NUMBER_OF_NEW_LINES))
                    return int.Parse(cp[CrInteropSerializing.cNAME_ID_DATASOURCE_MODEL_ITEM_NUMBER_OF_NEW_LINES]);
                else
                    return new PlanningConfiguration().NumberOfNewLines.DefaultValue;
            }
        }


        public bool ApplyDefaultFormats
        {
            get { return GetCustomGridPropertyValue(CrInteropSerializing.cNAME_ID_GRID_APPLY_DEFAULT_FORMATS); }
        }

        public bool DisplaySymbols
        {
            get { return GetCustomGridPropertyValue(CrInteropSerializing.cNAME_ID_GRID_DISPLAY_SYMBOLS); }
        }

        public bool OptimumCellWidthHeight
        {
            get { return GetCustomGridPropertyValue(CrInteropSerializing.cNAME_ID_GRID_OPTIMUM_CELL_WIDTH_HEIGHT); }
        }

        public bool RepeatMembers
        {
            get { return GetCustomGridPropertyValue(CrInteropSerializing.cNAME_ID_GRID_REPEAT_MEMBERS); }
        }

        public bool RepeatTitles
        {
            get { return GetCustomGridPropertyValue(CrInteropSerializing.cNAME_ID_GRID_REPEAT_TITLES); }
        }

        public bool DisplayScalingUnitsInHeader
        {
            get { return GetCustomGridPropertyValue(CrInteropSerializing.cNAME_ID_GRID_DISPLAY_SCALING_UNITS_IN_HEADER); }
        }


        /// <summary>
        /// Reads a flag from the SI_CUSTOM_GRID bag. It is false when the bag, its nested
        /// properties or the named property are missing, or when the value is null. A non-bool
        /// value throws InvalidCastException on the unboxing cast.
        /// </summary>
        private bool GetCustomGridPropertyValue(string propertyName)
        {
            CrCustomProperties customGrid = GetCustomGridBag()?.Value as CrCustomProperties;
            if (customGrid == null)
                return false;
            return (bool?)customGrid.GetProperty(propertyName)?.Value ?? false;
        }



        /// <summary>
        /// Entry index 0 of the see_custom_properties bag carries the connection XML. The result is
        /// cached only when non-empty, so an object without parameters rebuilds and re-parses it on
        /// every call.
        /// </summary>
        private Dictionary<string, string> GetConnectionParameters()
        {
            if (_connectionParameters != null && _connectionParameters.Count > 0)
                return _connectionParameters;

            const int chartNo = 0;
            _connectionParameters = GetChartOrConnectionParameters(chartNo);
            return _connectionParameters;
        }

        //returns the type as defined in the connectionparameters
        public CrInteropSerializing.DataSourceObjectTypes GetDataSourceObjectType(out bool isContained)
        {
            isContained = false;
            CrInteropSerializing.DataSourceObjectTypes type = CrInteropSerializing.DataSourceObjectTypes.UNDEFINED;

            // isContained reports only that the key exists. Enum.Parse is case-sensitive and
            // throws ArgumentException for a name outside DataSourceObjectTypes.
            if (this.ConnectionParameters.ContainsKey(CrInteropSerializing.cNAME_ID_DATASOURCE_DATA_SOURCE_OBJECT_TYPE))
            {
                type = (CrInteropSerializing.DataSourceObjectTypes)Enum.Parse(typeof(CrInteropSerializing.DataSourceObjectTypes), ConnectionParameters[CrInteropSerializing.cNAME_ID_DATASOURCE_DATA_SOURCE_OBJECT_TYPE]);
                isContained = true;
            }

            return type;
        }


        public Dictionary<string, string> ChartParameters { get { return GetChartParameters(); } }

        /// <summary>
        /// Entry index 1 of the see_custom_properties bag carries the chart XML. Nothing is cached,
        /// so each ChartParameters read parses it again.
        /// </summary>
        private Dictionary<string, string> GetChartParameters()
        {
            const int chartNo = 1;
            return GetChartOrConnectionParameters(chartNo);
        }

        /// <summary>
        /// Builds the dictionary in stages and returns at the first missing piece. It first holds
        /// every entry of the see_custom_properties bag as name to ToString text. If the entry at
        /// the given index is a bag with an SI_VALUE, those entries are replaced by the child
        /// elements of that XML. SIP_VALUE elements are then added for names not yet present.
        /// </summary>
        private Dictionary<string, string> GetChartOrConnectionParameters(int chartOrParameterIndex)
        {
            Dictionary<string, string> retValue = new Dictionary<string, string>();

            // Parameters are produced only when the document had a Connection element, even though
            // the values themselves come from the custom properties.
            if (Connection == null)
                return retValue;

            if (CustomProperties == null)
                return retValue;

            CrCustomProperty customProperties = CustomProperties.GetProperty("see_custom_properties");
            if (customProperties == null)
                return retValue;

            CrCustomProperties customGrid = customProperties.Value as CrCustomProperties;
            if (customGrid == null)
                return retValue;

            foreach (CrCustomProperty currentProperty in customGrid)
            {
                // Dictionary.Add throws ArgumentException on a repeated name in the bag, and a
                // null value throws on ToString.
                retValue.Add(currentProperty.Name, currentProperty.Value.ToString());
            }

            // Chart view infos
            CrCustomProperty chartCustomProps = customGrid.GetProperty(chartOrParameterIndex);
            if (chartCustomProps == null)
                return retValue;

            CrCustomProperties chartCustomGrid = chartCustomProps.Value as CrCustomProperties;
            if (chartCustomGrid == null)
                return retValue;

            // The SI_VALUE text is parsed as XML below; text that is not well-formed makes
            // XDocument.Parse throw XmlException.
            CrCustomProperty chartNodeParameters = chartCustomGrid.GetProperty(CrCustomProperties.SI_VALUE);
            if (chartNodeParameters == null)
                return retValue;
            // check for SI_VALUE
            XDocument xDocChartParameters = XDocument.Parse(chartNodeParameters.Value.ToString());
            if (xDocChartParameters.Root == null)
                return retValue;

            // Clear drops the flat bag entries so that only XML-derived parameters remain. For
            // example, bag entries A and B plus SI_VALUE <p><Server>x</Server></p> end as just
            // Server=x.
            retValue.Clear();
            AddConnectionInfo(retValue, xDocChartParameters);

            // check for SIP_VALUE (only used for planning applications
            CrCustomProperty chartParametersFromSip = chartCustomGrid.GetProperty(CrCustomProperties.SIP_VALUE);
            // SIP_VALUE is optional. When present, its elements merge after SI_VALUE, and SI_VALUE
            // keeps the value for any shared name.
            if (chartParametersFromSip == null)
                return retValue;

            xDocChartParameters = XDocument.Parse(chartParametersFromSip.Value.ToString());
            if (xDocChartParameters.Root == null)
                return retValue;
            AddConnectionInfo(retValue, xDocChartParameters);



            return retValue;
        }

        /// <summary>
        /// Adds each direct child of the root as local name to text, keeping the first value for a
        /// repeated name, with nested element text flattened into the value. A non-element child
        /// such as a comment adds an empty name with an empty value once.
        /// </summary>
        private static void AddConnectionInfo(Dictionary<string, string> retValue, XDocument xDocChartParameters)
        {
            if (xDocChartParameters.Root == null)
                return;

            //xDocChartParameters.Root.Nodes() is of type XNode but should be of type XElement

            foreach (XNode subNode in xDocChartParameters.Root.Nodes())
            {
                string paramName = "";
                string paramValue = "";
                XElement subElement;
                if ((subElement = (subNode as XElement)) != null)
                {
                    paramName = subElement.Name.LocalName;
                    paramValue = subElement.Value;
                }

                if (!retValue.ContainsKey(paramName))
                {
                    retValue.Add(paramName, paramValue);
                }
            }

        }

        #endregion ICrChartDefinition member

        /// <summary>
        /// Returns the first non-null top-level custom property named SI_CUSTOM_GRID, or null.
        /// </summary>
        private CrCustomProperty GetCustomGridBag()
        {
            CrCustomProperties props = this.CustomProperties;

            if (props == null)
                return null;

            return props.FirstOrDefault(property => property != null && property.Name == "SI_CUSTOM_GRID");
        }

        /// <summary>
        /// Scans the top-level custom properties in order for SI_QUERIES, skipping items of other
        /// types, and returns null when it is absent.
        /// </summary>
        private CrCustomProperty GetQueryBag()
        {
            CrCustomProperty ret = null;
            if (CustomProperties != null)
            {
                foreach (object item in CustomProperties)
                {
                    if (item is CrCustomProperty && ((CrCustomProperty)item).Name == "SI_QUERIES")
                    {
                        ret = (CrCustomProperty)item;
                        break;
                    }
                }
            }
            return ret;
        }

        #region private

        /// <summary>
        /// Returns the first element in document order, at any depth, with this local name and a
        /// nameID attribute equal to nameId. Namespaces are ignored because only LocalName is
        /// compared.
        /// </summary>
        private XElement GetElement(string elementName, string nameId)
        {
            return _xDoc.DescendantNodes().Where(subElement => subElement is XElement
                && ((XElement)subElement).Name.LocalName == elementName
                && ((XElement)subElement).Attribute("nameID") != null
                && ((XElement)subElement).Attribute("nameID").Value == nameId).FirstOrDefault() as XElement;
        }

        /// <summary>
        /// Same search without the nameID test. Each call scans the whole document again.
        /// </summary>
        private XElement GetElement(string elementName)
        {
            return _xDoc.DescendantNodes().Where(subElement => subElement is XElement
                && ((XElement)subElement).Name.LocalName == elementName).FirstOrDefault() as XElement;
        }

        /// <summary>
        /// Searches direct children only, unlike the document-wide overloads, and returns the first
        /// match or null.
        /// </summary>
        private XElement GetElement(XElement parentElement, string elementName)
        {
            return parentElement.Elements().Where(item => item.Name.LocalName == elementName).FirstOrDefault();
        }

        #endregion private

    }
}
