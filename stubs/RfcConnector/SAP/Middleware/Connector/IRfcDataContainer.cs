// Stand-in for the RFC client's data container interfaces: elements, structures, tables and functions.
using System.Collections.Generic;

namespace SAP.Middleware.Connector
{
    public interface IRfcElement
    {
        object GetValue();
        string GetString();
        int GetInt();
        long GetLong();
        IRfcStructure GetStructure(bool create = true);
        IRfcTable GetTable();
        void SetValue(object value);
    }

    public interface IRfcField : IRfcElement
    {
        RfcFieldMetadata Metadata { get; }
    }

    public interface IRfcParameter : IRfcElement
    {
        RfcParameterMetadata Metadata { get; }
        bool Active { get; set; }
    }

    /// <summary>
    /// Only part of the connector's members is declared. The real IRfcDataContainer also has typed
    /// getters and setters, such as GetDouble and GetDecimal, which code against these interfaces
    /// cannot call here.
    /// </summary>
    public interface IRfcDataContainer
    {
        int ElementCount { get; }
        RfcElementMetadata GetElementMetadata(int index);
        RfcElementMetadata GetElementMetadata(string name);
        string GetString(int index);
        IRfcTable GetTable(int index);
        object GetValue(string name);
        string GetString(string name);
        int GetInt(string name);
        long GetLong(string name);
        object GetObject(string name);
        byte[] GetByteArray(string name);
        char[] GetCharArray(string name);
        IRfcStructure GetStructure(string name);
        IRfcTable GetTable(string name);
        void SetValue(string name, object value);
        void SetValue(int index, object value);
    }

    public interface IRfcStructure : IRfcDataContainer, IEnumerable<IRfcField>
    {
        RfcStructureMetadata Metadata { get; }
        IRfcField this[int index] { get; }
        IRfcField this[string name] { get; }
    }

    public interface IRfcTable : IRfcDataContainer, IEnumerable<IRfcStructure>
    {
        RfcTableMetadata Metadata { get; }
        int RowCount { get; }
        int Count { get; }
        int CurrentIndex { get; set; }
        IRfcStructure CurrentRow { get; }
        IRfcStructure this[int index] { get; set; }
        void Append();
        void Append(int lines);
        void Insert(int lines, int index);
        void Delete(int index);
        void Clear();
    }

    public interface IRfcFunction : IRfcDataContainer, IEnumerable<IRfcParameter>
    {
        RfcFunctionMetadata Metadata { get; }
        IRfcParameter this[int index] { get; }
        IRfcParameter this[string name] { get; }
        void Invoke(RfcDestination destination);
        void SetParameterActive(string name, bool active);
    }
}
