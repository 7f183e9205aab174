using System.Xml;
using System.Xml.Serialization;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape.V2
{
    /// <summary>
    /// A message server entry of the landscape file.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class Messageserver
    {
        [XmlAttribute]
        public string uuid { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string description { get; set; }

        [XmlAttribute]
        public string host { get; set; }

        [XmlAttribute]
        public string port { get; set; }

        /// <remarks>Attributes without a property of their own, kept so that saving the landscape loses none.</remarks>
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes { get; set; }
    }
}
