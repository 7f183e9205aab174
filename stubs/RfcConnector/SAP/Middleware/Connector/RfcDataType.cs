// Stand-in for the RFC client's RfcDataType and RfcDirection enums: element types and parameter directions.
namespace SAP.Middleware.Connector
{
    public enum RfcDataType { CHAR, DATE, BCD, TIME, BYTE, NUM, FLOAT, INT, INT2, INT1, STRING, XSTRING, INT8, STRUCTURE, TABLE, ABAPOBJECT, UNKNOWN }

    public enum RfcDirection { IMPORT, EXPORT, CHANGING, TABLES }
}
