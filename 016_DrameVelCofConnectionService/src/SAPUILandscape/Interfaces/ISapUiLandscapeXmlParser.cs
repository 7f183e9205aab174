/*
 * Reads sections of a landscape XML source: routers, message servers and services as single
 * elements, workspaces as a list.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces
{
    public interface ISapUiLandscapeXmlParser : IXmlBasedParser
    {
        XElement GetRoutersData();
        XElement GetMessageServerData();
        XElement GetServicesData();

        List<XElement> GetWorkspaceData();
    }
}
