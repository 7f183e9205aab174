using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.FrameworkExt.Extensions;
using System;
using System.Xml;

namespace dramevel.ip.bi.pioneer.common.connectivity
{
    /// <summary>
    /// This class represents a planning object as it should be imported.
    /// 
    /// A planning object reports to a system which is represented as an instance 
    /// of the implementing class of <see cref="ISystemInfo"/>. The type/class that 
    /// is exported by the Connection Service API (see CoInMemoryODataServiceConnection)
    /// is not allowed to reference CofInterfaces.Connection.
    /// That's why we've created this separate class CoPlanningObjectInfo.
    /// </summary>
    [Serializable]
    public class CoPlanningObjectInfo : ICloneable, ICoNameTextSupport, ICoObjectServiceInfo, ISystemInfoHolder
    {
        public const String XmlPlanningObjectInfo = "PlanningObjectInfo";
        private const String XmlName = "Name";
        private const String XmlDescription = "Description";
        private const String XmlPlanningType = "PlanningType";

        public String Id { get; set; }

        public String Name { get; set; }

        /// <summary>
        /// Set only by the constructor and by Deserialize.
        /// </summary>
        public CoePlanningObjectType PlanningObjectType { get; private set; }

        public ISystemInfo SystemInfo { get; set; }

        public bool HasChildren { get; set; }

        public string BrowsingType { get; set; }

        public String DocVersion { get; set; }

        public CoPlanningObjectInfo(CoePlanningObjectType type)
        {
            PlanningObjectType = type;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            var other = obj as CoPlanningObjectInfo;
            if (other == null)
            {
                return false;
            }

            if (!PlanningObjectType.Equals(other.PlanningObjectType))
            {
                return false;
            }

            // GetHashCode hashes Id and Name case-insensitively, so any values that IsEquivalent
            // accepts as equal must hash the same way.
            if (!Id.IsEquivalent(other.Id))
            {
                return false;
            }

            if (!Name.IsEquivalent(other.Name))
            {
                return false;
            }

            // Two null system infos are equal, and a single null one is not. Otherwise
            // SystemInfo.Equals decides.
            return (SystemInfo != null || other.SystemInfo != null) ? SystemInfo?.Equals(other.SystemInfo) ?? false : true;
        }

        public override int GetHashCode()
        {
            // Combines the parts with the multiplier 397. Overflow wraps in the default unchecked
            // context.
            var hashCode = Id != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(Id) : 0;
            hashCode = (hashCode*397) ^ (Name != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(Name) : 0);
            hashCode = (hashCode*397) ^ (int) PlanningObjectType;
            hashCode = (hashCode*397) ^ (SystemInfo != null ? SystemInfo.GetHashCode() : 0);
            return hashCode;
        }

        public void Serialize(XmlWriter writer)
        {
            // A missing system info only logs a warning. The element is still written, and
            // Deserialize then returns false for it.
            if (SystemInfo == null)
            {
                CoLogger.Write($"PLAN: The planning object {Id} ({Name}) has null SystemInfo", CoLogger.Severity.Warning);
            }

            writer.WriteStartElement(XmlPlanningObjectInfo);

            // Id is stored under "Name" and Name under "Description". Deserialize reads them back
            // with the same mapping, so the two must change together.
            CoUtils.WriteElementStringIfNotEmpty(writer, XmlName, Id);
            CoUtils.WriteElementStringIfNotEmpty(writer, XmlDescription, Name);
            CoUtils.WriteElementStringIfNotEmpty(writer, XmlPlanningType, PlanningObjectType.ToString());

            // Serialize system info.
            if (SystemInfo != null)
            {
                // A transported system info writes its source instead of itself.
                if (SystemInfo.IsTransported)
                {
                    SystemInfo.TransportationSource.Serialize(writer);
                }
                else
                {
                    SystemInfo.Serialize(writer);
                }
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Deserializes the information of the planning object.
        /// Retruns true if the node contains all the requeired informations.
        /// Otherwise (if no SystemInfo is found) it returns false.
        /// An exception is thrown if the xml node is null, if there is
        /// neither an Id nor a Name, or if the type or the SystemInfo cannot be read.
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public bool Deserialize(XmlNode xmlNode)
        {
            if (xmlNode == null)
            {
                throw new ArgumentNullException(nameof(xmlNode));
            }

            // Do NOT assert that nodes are empty: Some Microsoft node comments cause trouble: CSBIPIONEER-14142.
            Id = xmlNode.XMLSelectSingleNodeAndReturnInnerText(XmlName);
            Name = xmlNode.XMLSelectSingleNodeAndReturnInnerText(XmlDescription);
            // Only one of Id or Name is required; the error is raised only when both are blank.
            if (string.IsNullOrWhiteSpace(Id) && string.IsNullOrWhiteSpace(Name))
            {
                throw new InvalidOperationException("The planning system has no Id or Name persisted. XML: " + xmlNode.OuterXml);
            }

            // Parse type.
            var typeValue = xmlNode.XMLSelectSingleNodeAndReturnInnerText(XmlPlanningType);
            // A missing type keeps the one given to the constructor. Parsing ignores case, and
            // numeric text also parses.
            if (!string.IsNullOrWhiteSpace(typeValue))
            {
                CoePlanningObjectType type;
                if (!Enum.TryParse(typeValue, true, out type))
                {
                    throw new InvalidOperationException("Invalid planning object type: " + typeValue);
                }
                PlanningObjectType = type;
            }

            var systemInfoNode = xmlNode.XMLSelectSingleNode("SystemInfo");
            // An empty SystemInfo element counts as missing. Id, Name and type are already set
            // when false is returned.
            if (string.IsNullOrWhiteSpace(systemInfoNode?.InnerXml))
            {
                CoLogger.Write($"PLAN: Found planning object {Id} ({Name}) with null system info. XML: {xmlNode}", CoLogger.Severity.Warning);
                return false;
            }

            SystemInfo = CoSystemInfo.CreateFromXml(systemInfoNode);
            if (SystemInfo == null)
            {
                throw new InvalidOperationException($"Failed to deserialize system info node: {systemInfoNode}");
            }

            return true;
        }

        public object Clone()
        {
            // MemberwiseClone copies the strings, enum and flags. Only SystemInfo needs its own
            // clone, so the copies do not share it.
            var o = (CoPlanningObjectInfo)MemberwiseClone();
            o.SystemInfo = (ISystemInfo)SystemInfo?.Clone();
            return o;
        }

        public string GetName()
        {
            return Id;
        }

        public string GetText()
        {
            return Name;
        }
    }
}
