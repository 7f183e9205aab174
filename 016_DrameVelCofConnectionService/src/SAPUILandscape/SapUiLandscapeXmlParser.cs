/*
 * Reads the top-level sections of a single landscape document. Each query looks only at direct
 * children of the root element and matches by exact element name. The three section getters return
 * the first matching element, or null when the document has none. GetWorkspaceData collects every
 * Workspace child across all Workspaces nodes into a new list, which is empty when none exist.
 */
using DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{
    /// <inheritdoc />
    public class SapUiLandscapeXmlParser : ISapUiLandscapeXmlParser, IXmlBasedParser
    {
        /// <param name="landscapeDocument">Landscape document.</param>
        /// <exception cref="ArgumentNullException"><paramref name="landscapeDocument"/> is null.</exception>
        public SapUiLandscapeXmlParser(XDocument landscapeDocument)
        {
            // A null document is rejected here so every query can use Source without checking.
            Source = landscapeDocument ?? throw new ArgumentNullException();
        }

        /// <inheritdoc />
        public XDocument Source { get; }

        /// <inheritdoc cref="ISapUiLandscapeXmlParser.GetRoutersData"/>
        public XElement GetRoutersData() 
        {
            // Only the first Routers node counts; further Routers nodes in the same document are
            // ignored.
            return
               (
                from landscape in Source.Elements()
                from service in landscape.Elements().Where(x => x.Name == "Routers")
                select service
               ).FirstOrDefault();
        }

        /// <inheritdoc cref="ISapUiLandscapeXmlParser.GetMessageServerData"/>
        public XElement GetMessageServerData()
        {
            return
               (
                from landscape in Source.Elements()
                from service in landscape.Elements().Where(x => x.Name == "Messageservers")
                select service
               ).FirstOrDefault();
        }

        /// <inheritdoc cref="ISapUiLandscapeXmlParser.GetServicesData"/>
        public XElement GetServicesData() 
        {
            return
               (
                from landscape in Source.Elements()
                from service in landscape.Elements()
                where service.Name == "Services"
                select service
               ).FirstOrDefault();
        }

        /// <inheritdoc cref="ISapUiLandscapeXmlParser.GetWorkspaceData"/>
        public List<XElement>GetWorkspaceData() 
        {
            // Child elements of Workspaces that have another name are skipped.
            return
               (
                from landscape in Source.Elements()
                from workspaces in landscape.Elements().Where(x => x.Name == "Workspaces")
                from sglWorkspace in workspaces.Elements().Where(x => x.Name == "Workspace")
                select sglWorkspace
               ).ToList();
        }
    }
}
