// Stand-in for the RFC client's RfcRepository: the metadata cache of a destination. Missing metadata comes
// from the backend, which never answers here; a saved cache can be loaded again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SAP.Middleware.Connector
{
    public class RfcRepository
    {
        private readonly RfcDestination _destination;
        private readonly Dictionary<string, RfcFunctionMetadata> _functions = new Dictionary<string, RfcFunctionMetadata>();
        private readonly Dictionary<string, RfcStructureMetadata> _structures = new Dictionary<string, RfcStructureMetadata>();
        private readonly Dictionary<string, RfcTableMetadata> _tables = new Dictionary<string, RfcTableMetadata>();
        private readonly Dictionary<string, RfcAbapObjectMetadata> _classes = new Dictionary<string, RfcAbapObjectMetadata>();

        internal RfcRepository(RfcDestination destination)
        {
            _destination = destination;
        }

        public string Name => _destination.Name;

        /// <summary>
        /// Only stored in this stub and never read, while SAP's connector uses it to choose how
        /// metadata is fetched from the backend.
        /// </summary>
        public bool UseRoundtripOptimization { get; set; }

        public IEnumerable<RfcFunctionMetadata> CachedFunctionMetadata => _functions.Values.ToList();

        public IEnumerable<RfcStructureMetadata> CachedStructureMetadata => _structures.Values.ToList();

        public IEnumerable<RfcTableMetadata> CachedTableMetadata => _tables.Values.ToList();

        public IEnumerable<RfcAbapObjectMetadata> CachedAbapObjectMetadata => _classes.Values.ToList();

        public RfcFunctionMetadata GetFunctionMetadata(string name) => Lookup(_functions, name);

        public RfcStructureMetadata GetStructureMetadata(string name) => Lookup(_structures, name);

        public RfcTableMetadata GetTableMetadata(string name) => Lookup(_tables, name);

        public IRfcFunction CreateFunction(string name) => GetFunctionMetadata(name).CreateFunction();

        /// <summary>Fetching metadata that is not cached needs the backend.</summary>
        public RfcLookupErrorList MetadataBatchQuery(string[] functionNames, string[] structureNames, string[] tableNames, string[] classNames)
        {
            var missing = new[] { functionNames, structureNames, tableNames, classNames }.Where(n => n != null).SelectMany(n => n);
            if (missing.Any(name => !_functions.ContainsKey(name) && !_structures.ContainsKey(name) && !_tables.ContainsKey(name) && !_classes.ContainsKey(name)))
                throw _destination.NotReached();
            return new RfcLookupErrorList();
        }

        public void ClearAllMetadata()
        {
            _functions.Clear();
            _structures.Clear();
            _tables.Clear();
            _classes.Clear();
        }

        private T Lookup<T>(Dictionary<string, T> cache, string name)
            => cache.TryGetValue(name ?? throw new ArgumentNullException(nameof(name)), out var metadata) ? metadata : throw _destination.NotReached();

        /// <summary>Writes the cached metadata as XML.</summary>
        public void Save(TextWriter writer)
        {
            new XElement("Repository",
                _classes.Values.Select(c => new XElement("Class", new XAttribute("name", c.Name))),
                _structures.Values.Select(s => new XElement("Structure", new XAttribute("name", s.Name),
                    Enumerable.Range(0, s.FieldCount).Select(i => Element("Field", s[i])))),
                _tables.Values.Select(t => new XElement("Table", new XAttribute("name", t.Name), new XAttribute("line", t.LineType.Name))),
                _functions.Values.Select(f => new XElement("Function", new XAttribute("name", f.Name),
                    Enumerable.Range(0, f.ParameterCount).Select(i => Element("Parameter", f[i], f[i].Direction))))).Save(writer);
        }

        /// <summary>Adds the metadata written by <see cref="Save"/> to the cache.</summary>
        public void Load(TextReader reader)
        {
            var root = XElement.Load(reader);
            foreach (var c in root.Elements("Class"))
                _classes[(string)c.Attribute("name")] = new RfcAbapObjectMetadata((string)c.Attribute("name"));
            var structures = root.Elements("Structure").ToDictionary(s => (string)s.Attribute("name"), s => new RfcStructureMetadata((string)s.Attribute("name")));
            foreach (var s in structures.Values)
                _structures[s.Name] = s;
            foreach (var t in root.Elements("Table"))
                _tables[(string)t.Attribute("name")] = new RfcTableMetadata((string)t.Attribute("name"), _structures[(string)t.Attribute("line")]);
            foreach (var s in root.Elements("Structure"))
                foreach (var f in s.Elements("Field"))
                    structures[(string)s.Attribute("name")].AddField(Field(f));
            foreach (var f in root.Elements("Function"))
            {
                var function = new RfcFunctionMetadata((string)f.Attribute("name"));
                foreach (var p in f.Elements("Parameter"))
                    function.AddParameter(new RfcParameterMetadata((string)p.Attribute("name"), Type(p), (RfcDirection)Enum.Parse(typeof(RfcDirection), (string)p.Attribute("direction")),
                        (int)p.Attribute("nuc"), (int)p.Attribute("uc"), ValueMetadata(p)));
                _functions[function.Name] = function;
            }
        }

        private static XElement Element(string tag, RfcElementMetadata e, RfcDirection? direction = null)
        {
            var value = (object)e.ValueMetadataAsStructureMetadata?.Name ?? (object)e.ValueMetadataAsTableMetadata?.Name ?? e.ValueMetadataAsAbapObjectMetadata?.Name;
            return new XElement(tag, new XAttribute("name", e.Name), new XAttribute("type", e.DataType), new XAttribute("nuc", e.NucLength), new XAttribute("uc", e.UcLength),
                direction == null ? null : new XAttribute("direction", direction), value == null ? null : new XAttribute("of", value));
        }

        private static RfcDataType Type(XElement e) => (RfcDataType)Enum.Parse(typeof(RfcDataType), (string)e.Attribute("type"));

        private object ValueMetadata(XElement e)
        {
            var of = (string)e.Attribute("of");
            switch (Type(e))
            {
                case RfcDataType.STRUCTURE: return _structures[of];
                case RfcDataType.TABLE: return _tables[of];
                case RfcDataType.ABAPOBJECT: return _classes[of];
                default: return null;
            }
        }

        private RfcFieldMetadata Field(XElement f)
        {
            switch (ValueMetadata(f))
            {
                case RfcStructureMetadata s: return new RfcFieldMetadata((string)f.Attribute("name"), s, 0, 0);
                case RfcTableMetadata t: return new RfcFieldMetadata((string)f.Attribute("name"), t, 0, 0);
                case RfcAbapObjectMetadata c: return new RfcFieldMetadata((string)f.Attribute("name"), c, 0, 0);
                default: return new RfcFieldMetadata((string)f.Attribute("name"), Type(f), (int)f.Attribute("nuc"), 0, (int)f.Attribute("uc"), 0);
            }
        }
    }

    public class RfcLookupError
    {
        public RfcLookupError(string name, string message)
        {
            Name = name;
            Message = message;
        }

        public string Name { get; }

        public string Message { get; }
    }

    public class RfcLookupErrorList : List<RfcLookupError>
    {
    }
}
