// Stand-in for the RFC client's data containers: structures, table rows and function parameters hold the values put in them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SAP.Middleware.Connector
{
    internal class RfcElementValue : IRfcField, IRfcParameter
    {
        private readonly RfcElementMetadata _metadata;
        private object _value;

        internal RfcElementValue(RfcElementMetadata metadata)
        {
            _metadata = metadata;
            _value = metadata.CreateValue();
        }

        RfcFieldMetadata IRfcField.Metadata => (RfcFieldMetadata)_metadata;

        RfcParameterMetadata IRfcParameter.Metadata => (RfcParameterMetadata)_metadata;

        public bool Active { get; set; } = true;

        public object GetValue() => _value;

        public string GetString() => Convert.ToString(_value, CultureInfo.InvariantCulture) ?? string.Empty;

        public int GetInt() => _value == null || _value as string == "" ? 0 : Convert.ToInt32(_value, CultureInfo.InvariantCulture);

        public long GetLong() => _value == null || _value as string == "" ? 0 : Convert.ToInt64(_value, CultureInfo.InvariantCulture);

        public IRfcStructure GetStructure(bool create = true) => _value as IRfcStructure ?? throw Mismatch("structure");

        public IRfcTable GetTable() => _value as IRfcTable ?? throw Mismatch("table");

        public void SetValue(object value)
        {
            if ((_metadata.DataType == RfcDataType.STRUCTURE && !(value is IRfcStructure)) || (_metadata.DataType == RfcDataType.TABLE && !(value is IRfcTable)))
                throw Mismatch(value?.GetType().Name ?? "null");
            // The value is stored as it is given, with only the structure and table checks above;
            // SAP's connector converts it to the element's ABAP type and fails on values it cannot
            // convert.
            _value = value;
        }

        private RfcInvalidParameterException Mismatch(string type)
            => new RfcInvalidParameterException("Element " + _metadata.Name + " of type " + _metadata.DataType + " cannot be used as " + type);
    }

    internal abstract class RfcDataContainer<TMetadata, TElement> : IRfcDataContainer where TMetadata : RfcElementMetadata
    {
        private readonly RfcContainerMetadata<TMetadata> _metadata;
        protected readonly List<RfcElementValue> Values;

        protected RfcDataContainer(RfcContainerMetadata<TMetadata> metadata)
        {
            _metadata = metadata;
            Values = Enumerable.Range(0, metadata.Count).Select(i => new RfcElementValue(metadata[i])).ToList();
        }

        public int ElementCount => Values.Count;

        public RfcElementMetadata GetElementMetadata(int index) => _metadata[index];

        public RfcElementMetadata GetElementMetadata(string name) => _metadata[_metadata.NameToIndex(name)];

        public string GetString(int index) => Values[index].GetString();

        public IRfcTable GetTable(int index) => Values[index].GetTable();

        protected RfcElementValue Element(string name) => Values[_metadata.NameToIndex(name)];

        public TElement this[int index] => (TElement)(object)Values[index];

        public TElement this[string name] => (TElement)(object)Element(name);

        public object GetValue(string name) => Element(name).GetValue();

        public string GetString(string name) => Element(name).GetString();

        public int GetInt(string name) => Element(name).GetInt();

        public long GetLong(string name) => Element(name).GetLong();

        public object GetObject(string name) => Element(name).GetValue();

        public byte[] GetByteArray(string name) => GetObject(name) as byte[];

        public char[] GetCharArray(string name) => GetString(name)?.ToCharArray();

        public IRfcStructure GetStructure(string name) => Element(name).GetStructure();

        public IRfcTable GetTable(string name) => Element(name).GetTable();

        public void SetValue(string name, object value) => Element(name).SetValue(value);

        public void SetValue(int index, object value) => Values[index].SetValue(value);

        public IEnumerator<TElement> GetEnumerator() => Values.Cast<TElement>().GetEnumerator();
    }

    internal class RfcStructure : RfcDataContainer<RfcFieldMetadata, IRfcField>, IRfcStructure
    {
        internal RfcStructure(RfcStructureMetadata metadata) : base(metadata)
        {
            Metadata = metadata;
        }

        public RfcStructureMetadata Metadata { get; }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    internal class RfcFunctionData : RfcDataContainer<RfcParameterMetadata, IRfcParameter>, IRfcFunction
    {
        internal RfcFunctionData(RfcFunctionMetadata metadata) : base(metadata)
        {
            Metadata = metadata;
        }

        public RfcFunctionMetadata Metadata { get; }

        public void SetParameterActive(string name, bool active) => ((IRfcParameter)Element(name)).Active = active;

        /// <summary>Running a function module needs the backend.</summary>
        public void Invoke(RfcDestination destination) => throw (destination ?? throw new ArgumentNullException(nameof(destination))).NotReached();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Rows of one line type, with the current row that the field accessors read and write.</summary>
    internal class RfcTableData : IRfcTable
    {
        private readonly List<IRfcStructure> _rows = new List<IRfcStructure>();
        private int _currentIndex = -1;

        internal RfcTableData(RfcTableMetadata metadata)
        {
            Metadata = metadata;
        }

        public RfcTableMetadata Metadata { get; }

        public int RowCount => _rows.Count;

        public int Count => _rows.Count;

        public int CurrentIndex
        {
            get => _currentIndex;
            set => _currentIndex = value >= 0 && value < _rows.Count ? value : throw new ArgumentOutOfRangeException(nameof(value));
        }

        public IRfcStructure CurrentRow => _currentIndex >= 0 ? _rows[_currentIndex] : throw new RfcInvalidStateException("The table " + Metadata.Name + " has no current row");

        public IRfcStructure this[int index]
        {
            get => _rows[index];
            set => _rows[index] = value;
        }

        public void Append() => Append(1);

        public void Append(int lines) => Insert(lines, _rows.Count);

        public void Insert(int lines, int index)
        {
            _rows.InsertRange(index, Enumerable.Range(0, lines).Select(i => Metadata.LineType.CreateStructure()));
            _currentIndex = index + lines - 1;
        }

        public void Delete(int index)
        {
            _rows.RemoveAt(index);
            _currentIndex = Math.Min(_currentIndex, _rows.Count - 1);
        }

        public void Clear()
        {
            _rows.Clear();
            _currentIndex = -1;
        }

        public int ElementCount => Metadata.LineType.FieldCount;

        public RfcElementMetadata GetElementMetadata(int index) => Metadata.LineType[index];

        public RfcElementMetadata GetElementMetadata(string name) => CurrentRow.GetElementMetadata(name);

        public string GetString(int index) => CurrentRow.GetString(index);

        public IRfcTable GetTable(int index) => CurrentRow.GetTable(index);

        public object GetValue(string name) => CurrentRow.GetValue(name);

        public string GetString(string name) => CurrentRow.GetString(name);

        public int GetInt(string name) => CurrentRow.GetInt(name);

        public long GetLong(string name) => CurrentRow.GetLong(name);

        public object GetObject(string name) => CurrentRow.GetObject(name);

        public byte[] GetByteArray(string name) => CurrentRow.GetByteArray(name);

        public char[] GetCharArray(string name) => CurrentRow.GetCharArray(name);

        public IRfcStructure GetStructure(string name) => CurrentRow.GetStructure(name);

        public IRfcTable GetTable(string name) => CurrentRow.GetTable(name);

        public void SetValue(string name, object value) => CurrentRow.SetValue(name, value);

        public void SetValue(int index, object value) => CurrentRow.SetValue(index, value);

        public IEnumerator<IRfcStructure> GetEnumerator() => _rows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
