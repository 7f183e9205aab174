using System;
using System.Collections.Generic;
using System.Xml;
using dramevel.ip.bi.pioneer.common.utils;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml.Serialization;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.exceptions;
using DrameVel.Cof.Framework.Extensions;

namespace dramevel.ip.bi.pioneer.common.connectivity
{
    /// <summary>
    /// Supports the Deserialize based on the XmlDocument.
    /// </summary>
    internal class DataSourceInfoListDeserializer
    {
        private static Func<IDataSourceInfo, IDataSourceInfo, bool> _recentListEqualityPredicate;
        /// <summary>
        /// Maps the "ID" or "href" attribute of a system info node to the instance already created
        /// for it. Data sources that point to the same system therefore share one ISystemInfo
        /// object within one Deserialize call.
        /// </summary>
        private readonly Dictionary<string, ISystemInfo> _systemInfoDic = new Dictionary<string, ISystemInfo>();

        internal DataSourceInfoListDeserializer()
        {
            _recentListEqualityPredicate = new RecentListDataSourceInfoComparer().AsPredicate();
        }

        /// <summary>
        /// XML document
        /// </summary>
        public XmlDocument XmlDoc { get; set; }

        /// <summary>
        /// deserializes and fills in the recent list with the items from the XmlDocument
        /// </summary>
        /// <returns>returns the deserialized RecentList</returns>
        public RecentList<IDataSourceInfo> Deserialize()
        {
            RecentList<IDataSourceInfo> list;
            XmlNode maxSizeNode = CoUtils.GetChildNode(XmlDoc.DocumentElement, "mMaxElements");
            if (maxSizeNode != null)
            {
                // A present but unreadable mMaxElements value falls back to the default size, the
                // same as a missing node.
                list = CoUtils.GetValueNodeAsInt(maxSizeNode, out var maxSize) ? new RecentList<IDataSourceInfo>(maxSize, _recentListEqualityPredicate) : new RecentList<IDataSourceInfo>(CoDataSourceUtil.GetDefaultRecentListSize(), _recentListEqualityPredicate);
            }
            else
            {
                list = new RecentList<IDataSourceInfo>(CoDataSourceUtil.GetDefaultRecentListSize(), _recentListEqualityPredicate);
            }

            // every item has to be read in this method because of reducing ServiceInfos etc. for every new DataSource XmlNode
            var tmpList = new List<IDataSourceInfo>();
            XmlNodeList dataSourceInfoNodes = null;
            try
            {
                // An invalid path or a missing document element leaves the node list null. The
                // result is then an empty list of the chosen size instead of an exception.
                dataSourceInfoNodes = XmlDoc.DocumentElement?.SelectNodes($"mDataSourceList/{nameof(CoDataSourceInfo)}");
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Error);
            }

            if (dataSourceInfoNodes != null)
            {
                foreach (XmlNode xmlNode in dataSourceInfoNodes)
                {
                    var dataSourceInfo = ReadDataSourceInfo(xmlNode);
                    if (dataSourceInfo != null)
                    {
                        tmpList.Add(dataSourceInfo);
                    }
                }
            }

            // fill recentlist
            for (var i = tmpList.Count - 1; i > -1; i--)
            {
                // Items are added in reverse document order, so the first stored node is the last
                // one added to the list. This keeps its position relative to the others as it was
                // when the list was written.
                list.Add(tmpList[i]);
            }

            return list;
        }

        private IDataSourceInfo ReadDataSourceInfo(XmlNode dataSourceInfoNode)
        {
            IDataSourceInfo dataSourceInfo = null;
            var addToList = true;

            var id = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "mId");
            var type = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "mType");
            // Id and Type are mandatory. The CoDataSourceInfo constructor would throw on an empty
            // id.
            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(type))
            {
                addToList = false;
            }

            var boeId = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "mBoeId");
            var catalog = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "mCatalog");
            CoUtils.GetValueNodeAsBoolean(dataSourceInfoNode, "mHasChildren", out var hasChildren);
            var name = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "mName");
            var refBoeId = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "mRefBoeId");

            var systemInfoNode = CoUtils.GetChildNode(dataSourceInfoNode, "mSystemInfo");
            // System info is read even when Id or Type is missing. The node can carry an "ID" that
            // later items point to through "href", so reading it fills the cache those items
            // depend on.
            var systemInfo = systemInfoNode != null ? ReadSystemInfo(systemInfoNode) : null;
            if (systemInfo == null)
            {
                addToList = false;
            }

            if (addToList)
            {
                dataSourceInfo = new CoDataSourceInfo(id)
                {
                    Type = type,
                    BoeCuid = boeId,
                    Catalog = catalog,
                    HasChildren = hasChildren,
                    Name = name,
                    RefBoeCuid = refBoeId,
                    SystemInfo = systemInfo
                };
            }

            return dataSourceInfo;
        }

        private ISystemInfo ReadSystemInfo(XmlNode systemInfoXmlNode)
        {
            ISystemInfo systemInfo = null;
            var id = systemInfoXmlNode.Attributes["ID"];
            string systemInfoId = null;
            if (id != null)
            {
                systemInfoId = id.Value;
            }
            else
            {
                id = systemInfoXmlNode.Attributes["href"];
                if (id != null)
                {
                    systemInfoId = id.Value;
                }
            }

            // A node with neither "ID" nor "href" gives null, so its data source is dropped. A
            // known id returns the cached instance without reading the node's children, which lets
            // an "href" node be empty apart from the reference.
            if (systemInfoId == null || _systemInfoDic.TryGetValue(systemInfoId, out systemInfo))
            {
                return systemInfo;
            }

            var systemId = CoUtils.GetNodeValueAsString(systemInfoXmlNode, $"{nameof(CoSystemInfo)}.mSystemId");
            var systemName = CoUtils.GetNodeValueAsString(systemInfoXmlNode, $"{nameof(CoSystemInfo)}.mSystemName");
            var systemType = CoUtils.GetNodeValueAsString(systemInfoXmlNode, "mSystemType");
            var systemBoeCuid = CoUtils.GetNodeValueAsString(systemInfoXmlNode, $"{nameof(CoSystemInfo)}.mBoeID");

            // Without a system id and type no instance is created, and nothing is cached. A later
            // "href" to this id reads its own node again instead of getting a cached object.
            if (string.IsNullOrEmpty(systemId) || string.IsNullOrEmpty(systemType))
            {
                return null;
            }

            try
            {
                systemInfo = SystemInfoCreator.GetSystemInfoByType(systemType);
                if (systemInfo != null)
                {
                    systemInfo.SystemId = systemId;
                    systemInfo.SystemName = systemName;
                    systemInfo.BoeCuid = systemBoeCuid;
                    // This runs only after TryGetValue missed, so the key is new. If the creator
                    // throws, the error is logged, nothing is cached and null is returned.
                    _systemInfoDic.Add(systemInfoId, systemInfo);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Error);
            }

            return systemInfo;
        }
    }

    /// <summary>
    /// The common data source.
    /// </summary>
    [Serializable]
    public class CoDataSourceInfo : IDataSourceInfo, ICloneable, ICoNameTextSupport, ICoObjectServiceInfo, ISystemInfoHolder, ICoDisplayNameSupport, IBoeObject
    {
        public const string XmlDataSourceInfo = "DataSourceInfo";

        private string _id;
        private string _catalog;
        private string _name;
        private string _type;
        private string _docVersion;
        private ISystemInfo _systemInfo;
        [NonSerialized]
        private ISystemInfo _originalSystemInfo;
        private bool _hasChildren;
        private string _bicsQvXml;

        private string _boeCuid;
        private string _refBoeCuid;
        private int _boeId;
        private string _backendId;
        private string _bpcModel;
        private string _displayName;
        private bool _isFormulaDriven;
        private bool _showScalingFactor;
        private bool _showUnit;
        [NonSerialized]
        private object _rriResultProperties;

        /// <summary>
        /// The id of the data source.
        /// </summary>
        public string Id
        {
            get => _id;
            set => _id = value;
        }

        /// <summary>
        /// The DisplayName of the data source. Equal to <see cref="Id"/> if no value is specifically set.
        /// </summary>
        public string DisplayName
        {
            get => _displayName ?? Id;
            set => _displayName = value;
        }

        /// <summary>
        /// Name of a potentially existing service (e.g. HANA-Package).
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// Name of a potentially existing Public CDS View -> e.g HANA-Launch-Model/franchises/CDS_FRANCHISES_1.
        /// </summary>
        public string CdsViewName { get; set; }

        /// <summary>
        /// The ID of the connected backend system
        /// </summary>
        public string BackendId
        {
            get => _backendId;
            set => _backendId = value;
        }

        /// <summary>
        /// The database name.
        /// </summary>
        public string Catalog
        {
            get => _catalog;
            set => _catalog = value;
        }

        /// <summary>
        /// Raw name / Technical name of data source. It could still contain invalid XML chars.
        /// </summary>
        public string Name
        {
            get => _name;
            set => _name = value;
        }

        /// <summary>
        /// Type of the data source.
        /// </summary>
        public string Type
        {
            get => _type;
            set => _type = value;
        }

        /// <summary>
        /// The system info of the data source.
        /// </summary>
        public ISystemInfo SystemInfo
        {
            get => _systemInfo;
            set => _systemInfo = value;
        }

        /// <summary>
        /// Flag to indicate wether the set SystemInfo is a SAP Analytics Cloud Live Dataconnection SystemInfo provided by the WebService SAP Analytics Cloud Live Dataconnection SystemInfo Provider.
        /// </summary>
        public bool IsSystemInfoProvidedBySystemInfoProvider
        {
            get
            {
                // A data source without system info never counts as provider-supplied.
                if (SystemInfo == null)
                {
                    return false;
                }
                return SystemInfo.IsProvidedBySystemInfoProvider;
            }
        }

        /// <summary>
        /// The flag HasChildren is used in BudgetMaster-Mode.
        /// </summary>
        public bool HasChildren
        {
            get => _hasChildren;
            set => _hasChildren = value;

        }
        /// <summary>
        /// Holds the BICS-Query-Result-Properties for charts.
        /// It's not intended for querying and creating this XML from the scratch.
        /// This is just a workaround for passing certain object between AddIns.
        /// </summary>
        public string BicsQvXml
        {
            get => _bicsQvXml;
            set => this._bicsQvXml = value;
        }

        /// <summary>
        /// BoeId of the system is cut off.
        /// -> 49629 -> 49 ... so we need a second BoeId field, because the id in the system has no matching BW_QEV sheet/range.
        /// </summary>
        public  int BoeId
        {
            // A value that is not above zero means "not set", and the system's BoeId is used
            // instead, or 0 when there is no system.
            get => _boeId > 0 ? _boeId : _systemInfo?.BoeId ?? 0;
            set => _boeId = value;
        }

        /// <summary>
        /// BoeCuid string representation of the system.
        /// </summary>
        public string BoeCuid
        {
            // An empty or whitespace value means "not set", and the system's BoeCuid is used
            // instead.
            get => string.IsNullOrWhiteSpace(_boeCuid) ? _systemInfo?.BoeCuid : _boeCuid;
            set => _boeCuid = value;
        }

        /// <summary>
        /// Ref. BoeCuid of a PublicQuery -> e.g. Logical View PQ
        /// </summary>
        public string RefBoeCuid
        {
            get => _refBoeCuid;
            set => _refBoeCuid = value;
        }

        /// <summary>
        /// returns true, if this datasource uses the public query browsing feature
        /// </summary>
        [XmlIgnore]
        public bool IsPQuery
        {
            // Derived from RefBoeCuid and not stored in XML; a public query is marked by a
            // non-empty RefBoeCuid.
            get { return !String.IsNullOrEmpty(RefBoeCuid); }
        }

        /// <summary>
        /// Browsing Type, which could be the type of the object in BOE or
        /// BOE can returns "ThirdPartyUInverse" as boetype
        /// this should be actually, corrected in UI due to special logic in BOE Repository
        /// </summary>
        public string BrowsingType
        {
            // Shares its storage with Type, so setting either one changes both.
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// for QaaWs
        /// </summary>
        public string DocVersion
        {
            get { return _docVersion; }
            set { _docVersion = value; }
        }

        /// <summary>
        /// RRIResultProperties
        /// </summary>
        public object RRIResultProperties
        {
            get { return _rriResultProperties; }
            set { _rriResultProperties = value; }
        }

        /// <summary>
        /// BPC Model
        /// </summary>
        public string BpcModel
        {
            get { return _bpcModel; }
            set { _bpcModel = value; }
        }

        /// <summary>
        /// Indicates if this is a formula based query. This is used for Analytical Queries on EPM Models
        /// which return a proxy report representing the formula MDX of the Query and a QueryView containing the attributes of the Analytical View and The measures of the Basecube
        /// On the Proxy Report the retrieve function performs a MDX-String search based on the AVName in order to determine the BaseCube
        /// </summary>
        public bool IsFormulaDriven
        {
            get { return _isFormulaDriven; }
            set { _isFormulaDriven = value; }
        }

        /// <summary>
        /// adding for CPMB
        /// </summary>
        public bool ShowScalingFactor
        {
            get { return _showScalingFactor; }
            set { _showScalingFactor = value; }
        }

        /// <summary>
        /// adding for CPMB
        /// </summary>
        public bool ShowUnits
        {
            get { return this._showUnit; }
            set { this._showUnit = value; }
        }

        /// <summary>
        /// Creates a new BoeDataSourceInfo object whose XML-Representation's attributes are not specified.
        /// The Constructor was set to private. Accept the ID of the DataSource, use of empty constructor is not recommended.
        /// If ID is null -> Throws Exception
        /// </summary>
        /// <param name="id">ID of the DataSourceInfo.</param>
        public CoDataSourceInfo(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                var ex = new CoArgumentNullException(105013, "[id]");
                CoLogger.Write(ex, CoLogger.Severity.Error);
                throw ex;
            }

            this.Id = id;//line added because of the lateral passing of QueryView. query views are not getting saved during serialization.
        }

        /// <summary>
        /// Used by deserialization, which assigns Id afterwards. Public construction requires a
        /// non-empty id.
        /// </summary>
        private CoDataSourceInfo()
        {
            this.Id = null; // Id gets assigned while deserialization
        }

        /// <summary>
        /// Equals method
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Exact type match is required, so an instance of a derived type never equals a
            // CoDataSourceInfo.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            IDataSourceInfo other = (IDataSourceInfo)obj;

            if (this.Id == null)
            {
                if (other.Id != null)
                {
                    return false;
                }
            }
            else if (!this.Id.Equals(other.Id))
            {
                return false;
            }

            if (this._type == null)
            {
                if (other.Type != null)
                {
                    return false;
                }
            }
            else if (!this._type.Equals(other.Type))
            {
                return false;
            }

            if (this._name == null)
            {
                if (other.Name != null)
                {
                    return false;
                }
            }
            else if (!this._name.Equals(other.Name))
            {
                return false;
            }

            if (this._systemInfo == null)
            {
                if (other.SystemInfo != null)
                {
                    return false;
                }
            }
            else if (!this._systemInfo.Equals(other.SystemInfo))
            {
                return false;
            }

            if (!this.IsFormulaDriven.Equals(other.IsFormulaDriven))
            {
                return false;
            }

            if (!this.ShowScalingFactor.Equals(other.ShowScalingFactor))
            {
                return false;
            }

            if (!this.ShowUnits.Equals(other.ShowUnits))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// GetHashCode method
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Only Id is hashed. This stays consistent with Equals, because equal instances always
            // have equal Ids.
            return (this.Id != null) ? this.Id.GetHashCode() : 0;
        }
        
        /// <inheritdoc />
        public string GetDisplayName()
        {
            return DisplayName;
        }

        /// <inheritdoc />
        public string GetDisplayName(bool showPlatform)
        {

            // The system text and the BPC model part are joined without a space and then wrapped
            // in brackets. For example, name "Sales", system id "Q1", showPlatform false and model
            // "Plan1" give "Sales [Q1- Plan1]".
            var systemInfoString = GetSystemInfoString(showPlatform);

            if (!string.IsNullOrEmpty(BpcModel))
            {
                systemInfoString += "- " + BpcModel.Substring(20).Trim();
            }

            if (!string.IsNullOrEmpty(systemInfoString))
            {
                systemInfoString = "[" + systemInfoString + "]";
            }

            // A blank Name falls back to DisplayName, which itself falls back to Id.
            return ((string.IsNullOrWhiteSpace(Name) ? DisplayName : Name) + " " + systemInfoString);
        }

        /// <inheritdoc />
        public string GetTooltipForRecentList(bool showPlatform)
        {
            var tooltipBuilder = new StringBuilder();

            tooltipBuilder.AppendLine(this.Name);
            tooltipBuilder.AppendLine($"{CoLanguageOptions.GetLocalizedText("lbl.openDsColTechName", "Technical Name")}: {DisplayName}");

            // Only a null ServiceName is skipped; an empty one still adds a line with no value.
            if (this.ServiceName != null)
            {
                tooltipBuilder.AppendLine($"{CoLanguageOptions.GetLocalizedText("lbl.openDsColServiceName", "ServiceName")}: {this.ServiceName}");
            }

            if (this.SystemInfo != null)
            {
                tooltipBuilder.AppendLine($"{CoLanguageOptions.GetLocalizedText("cmb.OpenDs.ConnSystems", "System")}: {this.SystemInfo.SystemName}");
            }
            if (!string.IsNullOrEmpty(BpcModel))
            {


                tooltipBuilder.AppendLine($"{CoLanguageOptions.GetLocalizedText("lbl.Environment", "Environment")}: {BpcModel.Substring(0, 20).Trim()}");
                tooltipBuilder.AppendLine($"{CoLanguageOptions.GetLocalizedText("lbl.PlanningModel", "Planning Model")}: {BpcModel.Substring(20).Trim()}");

            }

            return tooltipBuilder.ToString();
        }

        public void Deserialize(XmlNode dataSourceInfoNode)
        {
            this.Name = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "Name");
            this.DisplayName = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "DisplayName");
            this.ServiceName = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "ServiceName");
            this.CdsViewName = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "CdsViewName");
            this.Type = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "Type");

            // SystemInfo has to be read before BoeID and BoeID2, because both values are compared
            // against it.
            var systemInfoNode = CoUtils.GetNode(nameof(SystemInfo), dataSourceInfoNode);
            if (systemInfoNode != null)
            {
                var systemInfo = CoSystemInfo.CreateFromXml(systemInfoNode);
                if (systemInfo != null)
                {
                    this.SystemInfo = systemInfo;
                    if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                        systemInfo.Log("Successfully deserialized SystemInfo from workbook XML for data source '" + this.Name + "'");
                }
                else
                    CoLogger.Write($"Could not deserialize SystemInfo from workbook XML: {systemInfoNode}", CoLogger.Severity.Error);
            }

            this.Catalog = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "Catalog");
            // Convert.ToBoolean gives false for a missing (null) value and throws FormatException
            // for text other than "True" or "False".
            this.HasChildren = Convert.ToBoolean(CoUtils.GetNodeValueAsString(dataSourceInfoNode, "HasChildren"));

            var boeId = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "BoeID");
            if (!string.IsNullOrWhiteSpace(boeId))
            {
                // Keeping the system's value out of _boeCuid lets BoeCuid keep following the
                // system info through the getter fallback.
                if (SystemInfo == null || !boeId.Equals(SystemInfo.BoeCuid, StringComparison.Ordinal))
                {
                    // save only if the SysInfo is not available or the BoeId is different than the SysInfos BoeId
                    this.BoeCuid = boeId;
                }
            }

            this.RefBoeCuid = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "RefBoeID");
            
            if (int.TryParse(CoUtils.GetNodeValueAsString(dataSourceInfoNode, "BoeID2"), out var value))
            {
                if (SystemInfo == null || value != SystemInfo.BoeId)
                {
                    this.BoeId = value;
                }
            }

            // Deserialize BPC Model Info
            this.BpcModel = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "BpcModel");

            // Flags whose node is missing or unparsable keep their current value instead of being
            // reset to false.
            if (CoUtils.GetValueNodeAsBoolean(dataSourceInfoNode, "IsFormulaDriven", out var isFormulaDrivenValue))
            {
                this.IsFormulaDriven = isFormulaDrivenValue;
            }

            if (CoUtils.GetValueNodeAsBoolean(dataSourceInfoNode, "ShowScalingFactor", out var showScalingFactorValue))
            {
                this.ShowScalingFactor = showScalingFactorValue;
            }

            if (CoUtils.GetValueNodeAsBoolean(dataSourceInfoNode, "ShowUnits", out var showUnitsValue))
            {
                this.ShowUnits = showUnitsValue;
            }
        }
        
        /// <inheritdoc />
        public void Serialize(XmlWriter writer)
        {
            writer.WriteStartElement(XmlDataSourceInfo);

            CoUtils.WriteElementStringIfNotEmpty(writer, "Id", this.Id);
            CoUtils.WriteElementStringIfNotEmpty(writer, "Name", this.Name);
            // The DisplayName getter returns Id when no display name was set. After a save and
            // load, the display name is therefore stored explicitly and equals Id.
            CoUtils.WriteElementStringIfNotEmpty(writer, "DisplayName", this.DisplayName);
            CoUtils.WriteElementStringIfNotEmpty(writer, "ServiceName", this.ServiceName);
            CoUtils.WriteElementStringIfNotEmpty(writer, "CdsViewName", this.CdsViewName);
            CoUtils.WriteElementStringIfNotEmpty(writer, "Type", this.Type);
            CoUtils.WriteElementStringIfNotEmpty(writer, "Catalog", this.Catalog);

            writer.WriteElementString("HasChildren", this.HasChildren.ToString());

            // If a runtime system was set with SetRuntimeSystem, the original system is written
            // and compared instead. The runtime system never reaches the workbook.
            var si = _originalSystemInfo ?? SystemInfo;

            // BoeID is written only when it differs from the system's value, and Deserialize
            // applies it only under the same rule. When nothing was set explicitly, the getter
            // falls back to the system's BoeCuid and nothing is written.
            if (!string.Equals(BoeCuid, si?.BoeCuid, StringComparison.Ordinal))
                CoUtils.WriteElementStringIfNotEmpty(writer, "BoeID", this.BoeCuid);

            CoUtils.WriteElementStringIfNotEmpty(writer, "RefBoeID", this.RefBoeCuid);

            // BoeId falls back to the system's BoeId when its own value is not above zero. BoeID2
            // is therefore written only for an explicit value that differs from the system's. When
            // there is no system, any non-zero value is written.
            if (BoeId != 0 && BoeId != si?.BoeId)
            {
                writer.WriteElementString("BoeID2", this.BoeId.ToString());
            }

            // Serialize BPC Model Info
            CoUtils.WriteElementStringIfNotEmpty(writer, "BpcModel", this.BpcModel);

            writer.WriteElementString("IsFormulaDriven", this.IsFormulaDriven.ToString());

            writer.WriteElementString("ShowScalingFactor", this.ShowScalingFactor.ToString());

            writer.WriteElementString("ShowUnits", this.ShowUnits.ToString());

            si?.Serialize(writer);
            
            writer.WriteEndElement();
        }
        
        /// <summary>
        /// Set the system info of the data source at runtime.
        /// The runtime system will not be serialized to the workbook.
        /// </summary>
        /// <param name="systemInfo"></param>
        /// <exception cref="ArgumentNullException">systemInfo == null</exception>
        /// <returns></returns>
        public void SetRuntimeSystem(ISystemInfo systemInfo)
        {
            if (systemInfo == null)
                throw new ArgumentNullException(nameof(systemInfo));

            // Passing the current system again returns early. Without this check,
            // _originalSystemInfo would be overwritten with the runtime system itself.
            if (ReferenceEquals(systemInfo, this._systemInfo))
                return;

            // A second call with a different system keeps the original stored by the first call.
            // Serialize then writes that one.
            if (_originalSystemInfo == null)
                _originalSystemInfo = _systemInfo;
            _systemInfo = systemInfo;

            CoLogger.Write(
                $"Runtime systemInfo is set to {systemInfo.Alias} " +
                "and it will not be saved to the workbook.", CoLogger.Severity.Verbose);
        }

        /// <summary>
        /// Cloning method
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // Makes a deep copy through binary serialization. Every object reachable from the
            // serialized fields, including the SystemInfo, must be serializable. Fields marked
            // NonSerialized, such as RRIResultProperties, are null in the copy.
            IDataSourceInfo systemInfo;
            using (var stream = new MemoryStream())
            {
                BinaryFormatter serializer = new BinaryFormatter();
                serializer.Serialize(stream, this);
                stream.Position = 0;
                systemInfo = (IDataSourceInfo)serializer.Deserialize(stream);
            }
            return systemInfo;
        }

        /// <summary>
        /// ToString method
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("Id: {0}, Name: {1}, BoeCuid: {2}, Type: {3}, SysInfo: {{{4}}}", Id,
                Name, this.BoeCuid, this._type, this.SystemInfo);
        }

        /// <summary>
        /// Interface Implementation
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            return this.Id;
        }

        /// <summary>
        /// Interface Implementation
        /// </summary>
        /// <returns></returns>
        public string GetText()
        {
            return this.Name;
        }

        /// <summary>
        /// Method for concatenating the FileName depending on the datasource type.
        /// </summary>
        /// <param name="showPlatform"></param>
        /// <returns></returns>
        private string GetSystemInfoString(bool showPlatform)
        {
            var systemInfoString = string.Empty;
            if (this.SystemInfo == null)
            {
                return systemInfoString;
            }

            // The checks run in this order: provider systems first, then the short form without
            // platform, then non-local systems shown as BIP, and only then the per-type labels for
            // local systems.
            if (this.SystemInfo.IsProvidedBySystemInfoProvider)
            {
                systemInfoString = CoLanguageOptions.GetLocalizedText("des.recent.sac.ldc", $"{SystemInfo.SystemName} - SAP Analytics Cloud Live Data Connection", SystemInfo.SystemName);
                return systemInfoString;
            }

            if (!showPlatform)
            {
                systemInfoString = SystemInfo.SystemId;
                return systemInfoString;
            }

            if (!this.SystemInfo.IsLocal)
            {
                systemInfoString = GetSystemInfoText("des.recent.bip", "BIP", this.SystemInfo.SystemName);
                return systemInfoString;
            }

            // The first matching case wins, so a system implementing more than one of these
            // interfaces gets the earliest label. The default case shows SystemId rather than
            // SystemName.
            switch (this.SystemInfo)
            {
                case IBwWsSystemInfo _:
                    systemInfoString = GetSystemInfoText("des.recent.s4hc", "SAP S/4HANA Cloud", this.SystemInfo.SystemName);
                    break;
                case ISacSystemInfo _:
                    systemInfoString = GetSystemInfoText("des.recent.boc", "SAC", this.SystemInfo.SystemName);
                    break;
                case IDwcSystemInfo _:
                    systemInfoString = GetSystemInfoText("des.recent.dwc", "DWC", this.SystemInfo.SystemName);
                    break;
                case IHttpSystemInfo _:
                case IDeprecatedHanaOdbcSystemInfo _:
                    systemInfoString = GetSystemInfoText("des.recent.hana", "HANA", this.SystemInfo.SystemName);
                    break;
                case IFileCsvSystemInfo _:
                    systemInfoString = GetSystemInfoText("des.recent.filep", "File", this.SystemInfo.SystemName);
                    break;
                default:
                    systemInfoString = GetSystemInfoText("des.recent.nw", "NW", this.SystemInfo.SystemId);
                    break;
            }

            return systemInfoString;
        }

        private static string GetSystemInfoText(string transKey, string fallback, string systemName)
        {
            // For example, key "des.recent.nw" with fallback "NW" and system "Q1" gives "NW [Q1]"
            // when no translation exists.
            return $"{CoLanguageOptions.GetLocalizedText(transKey, fallback)} [{systemName}]";
        }
    }
}
