using System.Xml;
using System.Xml.Serialization;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape.V2
{
    /// <summary>
    /// The routers of the landscape file.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class Routers
    {
        [XmlElement("Router")]
        public Router[] Router { get; set; }

        /// <remarks>Attributes without a property of their own, kept so that saving the landscape loses none.</remarks>
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes { get; set; }
    }
}
