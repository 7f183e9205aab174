/*
 * Holds the settings of a HANA system entry (server node, user, password and flags) and converts
 * them to and from XML. Serialize opens one system info element, lets SerializeBase write the
 * common fields, then writes server node and language when set and both flags every time.
 * Deserialize reads the same element names back, then hands the node to the base Deserialize and
 * returns its result. Neither method touches User, Pass or IsCurrentUserSpecific.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using System;
using System.Xml;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    /// <summary>
    /// Holds information about DeprecatedHanaOdbc server system type
    /// </summary>
    [Serializable]
    public class CoHanaOdbcSystemInfo : CoSystemInfo, IDeprecatedHanaOdbcSystemInfo
    {
        private string _server;
        private string _user;
        private string _pass;
        private bool _isCurrentUserSpecific;
        /// <summary>
        /// Starts as true, so after Deserialize an entry whose XML lacks this element or holds a
        /// non-boolean value keeps true.
        /// </summary>
        private bool _isSuppotedByAOInfoObject = true;

        /// <summary>
        /// Constructor that creates an instance with default values
        /// </summary>
        public CoHanaOdbcSystemInfo() { _systemType = SystemType.HANA_SYSTEM; }

        /// <inheritdoc />
        public string ServerNode
        {
            get { return _server; }
            set { _server = value; }
        }

        /// <inheritdoc />
        public bool IsSupportedByAOInfoObject
        {
            get { return _isSuppotedByAOInfoObject; }
            set { _isSuppotedByAOInfoObject = value; }
        }

        /// <inheritdoc />
        public bool SsoClientEnabled
        {
            // Backed by the inherited _ssoEnabled field, not a field of this class; Deserialize
            // writes that field directly.
            get { return _ssoEnabled; }
            set { _ssoEnabled = value; }
        }

        /// <inheritdoc />
        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <inheritdoc />
        public string Pass
        {
            get { return _pass; }
            set { _pass = value; }
        }

        /// <inheritdoc />
        public bool IsCurrentUserSpecific
        {
            get { return _isCurrentUserSpecific; }
            set { _isCurrentUserSpecific = value; }
        }

        /// <inheritdoc />
        public override void Serialize(XmlWriter writer)
        {
            // write the start element of the system info object
            writer.WriteStartElement(XmlSystemInfo);

            // write common system info
            SerializeBase(writer);

            // write custom system info
            if (!string.IsNullOrEmpty(ServerNode))
            {
                writer.WriteElementString("ServerNode", ServerNode);
            }
            if (!string.IsNullOrEmpty(Language))
            {
                writer.WriteElementString("Language", Language);
            }
            // The element name must match the one read in Deserialize; bool.ToString gives "True"
            // or "False", which bool.TryParse accepts back.
            writer.WriteElementString("IsSuppotedByAOInfoObject", IsSupportedByAOInfoObject.ToString());
            writer.WriteElementString("SSO", SsoClientEnabled.ToString());
            // write the end element of the system info object
            writer.WriteEndElement();
        }

        /// <inheritdoc />
        public override bool Deserialize(XmlNode systemInfoNode)
        {
            ServerNode = systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("ServerNode");
            Language = systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("Language");

            bool isSuppotedByAOInfoObject;
            if (bool.TryParse(systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("IsSuppotedByAOInfoObject"), out isSuppotedByAOInfoObject))
            {
                IsSupportedByAOInfoObject = isSuppotedByAOInfoObject;
            }

            // A missing or unparsable value sets _ssoEnabled to false, since TryParse assigns
            // false on failure, unlike the support flag above.
            bool.TryParse(systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("SSO"), out _ssoEnabled);

            // The fields above are already set even if the base read returns false.
            return base.Deserialize(systemInfoNode);
        }
    }
}
