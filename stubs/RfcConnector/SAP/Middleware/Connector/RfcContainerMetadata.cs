// Stand-in for the RFC client's container metadata: structures, tables, functions and ABAP classes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAP.Middleware.Connector
{
    public abstract class RfcContainerMetadata<T> where T : RfcElementMetadata
    {
        protected readonly List<T> Elements = new List<T>();

        protected RfcContainerMetadata(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public T this[int index] => Elements[index];

        public T this[string name] => Elements[NameToIndex(name)];

        public int TryNameToIndex(string name) => Elements.FindIndex(e => e.Name == name);

        public int NameToIndex(string name)
        {
            var index = TryNameToIndex(name);
            return index >= 0 ? index : throw new RfcInvalidParameterException("Element " + name + " of container metadata " + Name + " unknown");
        }

        internal int Count => Elements.Count;
    }

    public class RfcStructureMetadata : RfcContainerMetadata<RfcFieldMetadata>
    {
        private int? _nucLength;
        private int? _ucLength;

        public RfcStructureMetadata(string name) : base(name)
        {
        }

        public int FieldCount => Elements.Count;

        public int NucLength => _nucLength ?? Elements.Sum(e => e.NucLength);

        public int UcLength => _ucLength ?? Elements.Sum(e => e.UcLength);

        public void AddField(RfcFieldMetadata field) => Elements.Add(field ?? throw new ArgumentNullException(nameof(field)));

        public void SetTotalLength(int nucLength, int ucLength)
        {
            _nucLength = nucLength;
            _ucLength = ucLength;
        }

        public IRfcStructure CreateStructure() => new RfcStructure(this);
    }

    public class RfcTableMetadata
    {
        public RfcTableMetadata(string name, RfcStructureMetadata lineType)
        {
            Name = name;
            LineType = lineType;
        }

        public string Name { get; }

        public RfcStructureMetadata LineType { get; }

        public int FieldCount => LineType.FieldCount;

        public RfcFieldMetadata this[int index] => LineType[index];

        public IRfcTable CreateTable() => new RfcTableData(this);
    }

    public class RfcAbapObjectMetadata
    {
        public RfcAbapObjectMetadata(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class RfcFunctionMetadata : RfcContainerMetadata<RfcParameterMetadata>
    {
        public RfcFunctionMetadata(string name) : base(name)
        {
        }

        public int ParameterCount => Elements.Count;

        public void AddParameter(RfcParameterMetadata parameter) => Elements.Add(parameter ?? throw new ArgumentNullException(nameof(parameter)));

        public IRfcFunction CreateFunction() => new RfcFunctionData(this);
    }
}
