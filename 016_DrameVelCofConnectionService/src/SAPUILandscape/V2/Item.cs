using System.Xml;
using System.Xml.Serialization;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape.V2
{
    /// <summary>
    /// A folder entry that points at a service.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class Item
    {
        [XmlAttribute]
        public string uuid { get; set; }

        [XmlAttribute]
        public string serviceid { get; set; }

        /// <remarks>Attributes without a property of their own, kept so that saving the landscape loses none.</remarks>
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes { get; set; }
    }
}
