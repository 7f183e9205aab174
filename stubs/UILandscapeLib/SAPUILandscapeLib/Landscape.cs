// Stand-in for the landscape library's Landscape class: reads the landscape XML file named by SAPLOGON_LSXML_FILE.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SAPUILandscapeLib
{
    public class Landscape : ILandscape
    {
        public bool LandscapeFormatEnabled => true;

        public IWorkspaces Workspaces { get; private set; } = new Workspaces(new List<IWorkspace>());

        public IEnumerable<MessageServer> MessageServers { get; private set; } = new List<MessageServer>();

        /// <summary>Reads the file; a missing file gives an empty landscape.</summary>
        public void Load()
        {
            var path = Environment.ExpandEnvironmentVariables(Environment.GetEnvironmentVariable("SAPLOGON_LSXML_FILE") ?? "");
            if (!File.Exists(path))
                return;
            var root = XDocument.Load(path).Root;
            var routers = Children(root, "Routers", "Router").ToDictionary(e => Attr(e, "uuid"), e => new Router(Attr(e, "router")));
            var messageServers = Children(root, "Messageservers", "Messageserver").Select(e => new MessageServer
            {
                Uuid = Attr(e, "uuid"),
                Name = Attr(e, "name"),
                Description = Attr(e, "description"),
                Host = Attr(e, "host"),
                Port = int.TryParse(Attr(e, "port"), out var port) ? port : 0,
                Router = Lookup(routers, Attr(e, "routerid")),
            }).ToList();
            var services = Children(root, "Services", "Service").Select(e => new Service
            {
                Uuid = Attr(e, "uuid"),
                Name = Attr(e, "name"),
                SystemID = Attr(e, "systemid"),
                Server = Attr(e, "server"),
                SNCName = Attr(e, "sncname"),
                SNCop = int.TryParse(Attr(e, "sncop"), out var sncop) ? sncop : -1,
                SNCNoSSO = Attr(e, "sncnosso") == "1",
                Shortcut = Attr(e, "shortcut") == "1",
                Mode = int.TryParse(Attr(e, "mode"), out var mode) ? mode : -1,
                Type = ParseType(Attr(e, "type")),
                LinkId = Attr(e, "link"),
                Router = Lookup(routers, Attr(e, "routerid")),
                MessageServer = messageServers.FirstOrDefault(m => m.Uuid == Attr(e, "msid")),
            }).ToList();
            foreach (var service in services)
                service.Link = services.FirstOrDefault(s => s.Uuid == service.LinkId);
            MessageServers = messageServers;
            Workspaces = new Workspaces(Children(root, "Workspaces", "Workspace")
                .Select(e => (IWorkspace)new Workspace(e, services)).ToList());
        }

        private static IEnumerable<XElement> Children(XElement root, string list, string entry)
            => root.Element(list)?.Elements(entry) ?? Enumerable.Empty<XElement>();

        internal static string Attr(XElement element, string name) => element.Attribute(name)?.Value;

        private static Router Lookup(Dictionary<string, Router> routers, string id)
            => id != null && routers.TryGetValue(id, out var router) ? router : null;

        private static EServiceType ParseType(string type)
        {
            switch (type?.ToUpperInvariant())
            {
                case "SAPGUI": return EServiceType.SAPGUI;
                case "REFERENCE": return EServiceType.Reference;
                case null: return EServiceType.EServiceType_None;
                default: return EServiceType.Other;
            }
        }
    }
}
