// Stand-in for the landscape library's workspace and folder entries, read from a Workspace or Node element.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SAPUILandscapeLib
{
    internal class Workspace : IWorkspace
    {
        internal Workspace(XElement element, List<Service> services)
        {
            Uuid = Landscape.Attr(element, "uuid");
            Name = Landscape.Attr(element, "name");
            Items = element.Elements("Item")
                .Select(e => (IItem)new Item { Service = services.FirstOrDefault(s => s.Uuid == Landscape.Attr(e, "serviceid")) })
                .ToList();
            Nodes = element.Elements("Node").Select(e => (INode)new Workspace(e, services)).ToList();
        }

        public string Uuid { get; }

        public string Name { get; }

        public IEnumerable Items { get; }

        public IEnumerable Nodes { get; }
    }
}
