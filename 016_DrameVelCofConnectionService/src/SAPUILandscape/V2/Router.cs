using System.Xml;
using System.Xml.Serialization;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape.V2
{
    /// <summary>
    /// A router entry of the landscape file.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class Router
    {
        [XmlAttribute]
        public string uuid { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string router { get; set; }

        /// <remarks>Attributes without a property of their own, kept so that saving the landscape loses none.</remarks>
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes { get; set; }
    }
}
