using System.Xml;
using System.Xml.Serialization;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape.V2
{
    /// <summary>
    /// A folder of a workspace, holding items and further folders.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class Node
    {
        [XmlElement("Item", typeof(Item))]
        [XmlElement("Node", typeof(Node))]
        public object[] Items { get; set; }

        [XmlAttribute]
        public string uuid { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        /// <remarks>Attributes without a property of their own, kept so that saving the landscape loses none.</remarks>
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes { get; set; }
    }
}
