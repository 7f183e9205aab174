/*
 * Exposes the XML document a parser reads from.
 */
using System.Xml.Linq;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces
{
    public interface IXmlBasedParser
    {
        XDocument Source { get; }
   }
}
