using System.Xml;
using System.Xml.Serialization;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape.V2
{
    /// <summary>
    /// An LDAP entry of the landscape file.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class LDAP
    {
        [XmlAnyElement]
        public XmlElement[] Elements { get; set; }

        /// <remarks>Attributes without a property of their own, kept so that saving the landscape loses none.</remarks>
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes { get; set; }
    }
}
