// Stand-in office host: the custom properties of a worksheet, names with values kept with the sheet.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OfficeHost.Excel
{
    public class CustomProperties : HostItem, IEnumerable
    {
        private readonly List<CustomProperty> _properties = new List<CustomProperty>();

        internal CustomProperties() : base(typeof(Microsoft.Office.Interop.Excel.CustomProperties))
        {
        }

        public int Count => _properties.Count;

        public CustomProperty Add(string name, object value)
        {
            var property = new CustomProperty(this, name) { Value = value };
            _properties.Add(property);
            return property;
        }

        internal void Remove(CustomProperty property) => _properties.Remove(property);

        public IEnumerator GetEnumerator() => _properties.Select(HostObject.Wrap).ToList().GetEnumerator();
    }

    public class CustomProperty : HostItem
    {
        private readonly CustomProperties _owner;

        internal CustomProperty(CustomProperties owner, string name) : base(typeof(Microsoft.Office.Interop.Excel.CustomProperty))
        {
            _owner = owner;
            Name = name;
        }

        public string Name { get; }

        public object Value { get; set; }

        public void Delete() => _owner.Remove(this);
    }
}
