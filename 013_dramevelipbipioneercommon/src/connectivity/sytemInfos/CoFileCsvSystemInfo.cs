/*
 * Describes a CSV file source by its path, under the default context, with empty system ID,
 * description and runtime ID. Serialize writes the base members, then path, system ID and
 * description, leaving out empty ones. Deserialize reads those three back only when the base
 * deserialization succeeds. The current-workbook flag is never written to or read from XML.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using System;
using System.Xml;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    [Serializable]
    public class CoFileCsvSystemInfo : CoSystemInfo, IFileCsvSystemInfo
    {
        private string _filePath = "";
        private bool _isCurrentWorkbook = false;

        /// <summary>
        /// Both constructors repeat the same initialization; this one leaves the path empty.
        /// </summary>
        public CoFileCsvSystemInfo()
        {
            ContextId = DefaultContext;
            SystemId = "";
            SystemDescription = "";
            RuntimeId = "";
            _systemType = SystemType.FILE_CSV;
            
        }
        public CoFileCsvSystemInfo(string path)
        {
            ContextId = DefaultContext;
            SystemId = "";
            SystemDescription = "";
            RuntimeId = "";
            _systemType = SystemType.FILE_CSV;
            // The path is stored as given, with no check for null or existence.
            _filePath = path;
        }

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value;  }
        }

        public bool isCurrentWorkbook
        {
            get { return _isCurrentWorkbook; }
            set { _isCurrentWorkbook = value; }
        }

        public override void Serialize(XmlWriter writer)
        {
            writer.WriteStartElement(XmlSystemInfo);
            SerializeBase(writer);
            // Empty values are not written, so a reload of this XML reads missing nodes for them.
            if (!string.IsNullOrEmpty(_filePath))
            {
                writer.WriteElementString("Path", _filePath);
            }
            if (!string.IsNullOrEmpty(SystemId))
            {
                writer.WriteElementString("SystemId", SystemId);
            }
            if (!string.IsNullOrEmpty(SystemDescription))
            {
                writer.WriteElementString("SystemDescription", SystemDescription);
            }
            writer.WriteEndElement();
        }

        public override bool Deserialize(XmlNode systemInfoNode)
        {
            // On a base failure it returns false and leaves path, system ID and description
            // unchanged.
            if (!base.Deserialize(systemInfoNode))
            {
                return false;
            }
            _filePath         = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "Path");
            SystemId          = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "SystemId");
            SystemDescription = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "SystemDescription");
            return true;
        }
    }
}
