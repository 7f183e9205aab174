using System.Xml;
using System.Xml.Serialization;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape.V2
{
    /// <summary>
    /// An included landscape file.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class Include
    {
        [XmlAttribute]
        public string url { get; set; }

        /// <remarks>Attributes without a property of their own, kept so that saving the landscape loses none.</remarks>
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes { get; set; }
    }
}
