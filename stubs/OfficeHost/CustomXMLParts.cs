// Stand-in office host: the custom XML parts that a document keeps beside its content, held in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OfficeHost
{
    public class CustomXMLPart : HostItem
    {
        private readonly List<CustomXMLPart> _parts;

        internal CustomXMLPart(List<CustomXMLPart> parts, string xml) : base(typeof(Microsoft.Office.Core.CustomXMLPart))
        {
            _parts = parts;
            XML = xml;
            Id = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
            NamespaceURI = XDocument.Parse(xml).Root.Name.NamespaceName;
        }

        public string XML { get; }

        public string Id { get; }

        /// <summary>The namespace of the part's root element.</summary>
        public string NamespaceURI { get; }

        public void Delete() => _parts.Remove(this);
    }

    /// <summary>
    /// The parts of a document, or those of one namespace as they stood when they were selected; a part
    /// added to a selection goes into the document.
    /// </summary>
    public class CustomXMLParts : HostItem, IEnumerable
    {
        private readonly List<CustomXMLPart> _document;
        private readonly List<CustomXMLPart> _selected;

        public CustomXMLParts() : this(new List<CustomXMLPart>(), null)
        {
        }

        private CustomXMLParts(List<CustomXMLPart> document, List<CustomXMLPart> selected) : base(typeof(Microsoft.Office.Core.CustomXMLParts))
        {
            _document = document;
            _selected = selected;
        }

        private IList<CustomXMLPart> Parts => _selected ?? _document;

        public int Count => Parts.Count;

        /// <summary>A part by its position from 1.</summary>
        public CustomXMLPart get_Item(object index) => Parts[Convert.ToInt32(index) - 1];

        public CustomXMLPart Add(string xml) => Add(xml, null);

        public CustomXMLPart Add(string xml, object schemaCollection)
        {
            var part = new CustomXMLPart(_document, xml);
            _document.Add(part);
            return part;
        }

        public CustomXMLParts SelectByNamespace(string namespaceUri) =>
            new CustomXMLParts(_document, _document.Where(p => p.NamespaceURI == namespaceUri).ToList());

        public IEnumerator GetEnumerator() => Parts.Select(HostObject.Wrap).ToList().GetEnumerator();
    }
}
