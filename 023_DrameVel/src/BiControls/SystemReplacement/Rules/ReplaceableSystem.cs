/*
 * One system in a replacement rule, read from XML attributes: its type, its platform and its role
 * as source or target.
 */
namespace BiControls.SystemReplacement.Rules
{
    using System;
    using System.Xml.Serialization;

    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;

    public class ReplaceableSystem
    {
        [XmlAttribute]
        public SystemType Type { get; set; }

        [XmlAttribute]
        public PlatformTypes Platform { get; set; }

        [XmlAttribute]
        public ReplacementRoles Role { get; set; }

        public override string ToString()
        {
            // For PlatformTypes.None the platform part is dropped, giving the form "[Type, Role:
            // Role]".
            return $"[{Type}{(Platform == PlatformTypes.None ? string.Empty : $" On {Platform}")}, Role: {Role}]";
        }
    }
}
