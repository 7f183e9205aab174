// Stand-in office host: the built-in properties of a document (its title, author and date of creation), held in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace OfficeHost
{
    public class DocumentProperties : HostItem
    {
        private readonly List<DocumentProperty> _properties = new List<DocumentProperty>();

        /// <summary>Those of a document made now: no title yet, the user as its author.</summary>
        internal DocumentProperties() : base(typeof(Microsoft.Office.Core.DocumentProperties))
        {
            _properties.Add(new DocumentProperty("Title", ""));
            _properties.Add(new DocumentProperty("Author", Environment.UserName));
            _properties.Add(new DocumentProperty("Creation Date", DateTime.Now));
        }

        /// <summary>A property by its name, or by its position from 1; a name the document doesn't hold fails.</summary>
        public DocumentProperty get_Item(object index) =>
            index is string name
                ? _properties.FirstOrDefault(p => p.Name == name) ?? throw new ArgumentException($"The document holds no property named {name}.")
                : _properties[Convert.ToInt32(index) - 1];
    }

    public class DocumentProperty : HostItem
    {
        internal DocumentProperty(string name, object value) : base(typeof(Microsoft.Office.Core.DocumentProperty))
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; set; }
    }
}
