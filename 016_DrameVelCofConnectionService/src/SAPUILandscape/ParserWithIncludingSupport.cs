/*
 * Presents a main landscape document and any number of included parsers as one parser. Every
 * section query asks each parser in turn, main document first and then includes in the order
 * Include was called, and gathers the results. GetIncludes supplies the URLs that ParserCreator
 * loads and passes back through Include before the merged parser is handed out.
 */
using DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{
    internal class ParserWithIncludingSupport : ISapUiLandscapeXmlParser, IXmlBasedParser
    {
        /// <summary>
        /// Index 0 always holds the parser for Source; later entries come only from Include.
        /// </summary>
        private readonly IList<ISapUiLandscapeXmlParser> _includedParsers;

        public ParserWithIncludingSupport(XDocument landscapeDocument)
        {
            Source = landscapeDocument;
            _includedParsers = new List<ISapUiLandscapeXmlParser>();

            _includedParsers.Add(new SapUiLandscapeXmlParser(Source));
        }

        public XDocument Source { get; }

        /// <inheritdoc cref="ISapUiLandscapeXmlParser.GetMessageServerData"/>
        public XElement GetMessageServerData()
        {
            // Unlike the single-file parser, this returns an empty Messageservers element rather
            // than null when no parser has the section.
            XElement sumAllMessageServersAsOneNode = new XElement("Messageservers");

            foreach (var includedParser in _includedParsers)
            {
                /// sum all messageServers into one common node
                var messageserversFromSingle = includedParser.GetMessageServerData();
                if (messageserversFromSingle != null)
                {
                    foreach (var messageserver in messageserversFromSingle.Elements())
                    {
                        // XElement.Add clones an element that already has a parent, so the merged
                        // node holds copies and the source documents stay unchanged; matching
                        // entries from several files are all kept side by side.
                        sumAllMessageServersAsOneNode.Add(messageserver);
                    }
                }
            }

            return sumAllMessageServersAsOneNode;
        }

        /// <inheritdoc cref="ISapUiLandscapeXmlParser.GetRoutersData"/>
        public XElement GetRoutersData()
        {
            XElement sumAllRouterNodesAsOneNode = new XElement("Routers");

            foreach (var includedParser in _includedParsers)
            {
                /// sum all Router into one common node
                var routersFromSingle = includedParser.GetRoutersData();
                if (routersFromSingle != null)
                {
                    foreach (var router in routersFromSingle.Elements())
                    {
                        sumAllRouterNodesAsOneNode.Add(router);
                    }
                }
            }

            return sumAllRouterNodesAsOneNode;
        }

        /// <inheritdoc cref="ISapUiLandscapeXmlParser.GetServicesData"/>
        public XElement GetServicesData()
        {
            XElement sumAllServicesAsOneNode = new XElement("Services");

            foreach (var includedParser in _includedParsers)
            {
                /// sum all services into one common node
                var servicesFromSingle = includedParser.GetServicesData();
                if (servicesFromSingle != null)
                {
                    foreach (var service in servicesFromSingle.Elements())
                    {
                        sumAllServicesAsOneNode.Add(service);
                    }
                }
            }

            return sumAllServicesAsOneNode;
        }

        /// <inheritdoc cref="ISapUiLandscapeXmlParser.GetWorkspaceData"/>
        public List<XElement> GetWorkspaceData()
        {
            var workspaceNodes = new List<XElement>();

            foreach (var includedParser in _includedParsers)
            {
                /// sum all Ws under this node
                var sumOfWorkspaceNodesResult = includedParser.GetWorkspaceData();
                if (sumOfWorkspaceNodesResult != null)
                {
                    foreach (var w in sumOfWorkspaceNodesResult)
                    {
                        // Workspace elements are added as the original instances, not copies,
                        // unlike the three XElement sections above.
                        workspaceNodes.Add(w);
                    }
                }
            }

            return workspaceNodes;
        }

        internal IEnumerable<string> GetIncludes()
        {
            // Reads the children of every Includes node directly under the root element. The two
            // orderby clauses become successive stable sorts, so the later one, by index length,
            // decides first and the string comparison only orders equal lengths: indexes "10",
            // "2", "1" come out as "1", "2", "10", which is numeric order for unpadded whole
            // numbers. Each include element needs both index and url attributes.
            return
                (
                    from landscape in Source.Elements()
                    from node in landscape.Elements()
                    select new { landscape, node } into a
                    where a.node.Name == "Includes"
                    from include in a.node.Elements()
                    select new { a, include } into a
                    orderby a.include.Attribute("index").Value
                    orderby a.include.Attribute("index").Value.Length
                    select a.include.Attribute("url").Value
                );
        }

        /// <summary>
        /// Appended parsers are queried after the main document and all earlier includes.
        /// </summary>
        internal void Include(ISapUiLandscapeXmlParser parser)
        {
            _includedParsers.Add(parser);
        }
    }
}
