// Stand-in for the RFC connector's JCoRecordMetaData: the field layout of a record.
namespace dramevel.conn.jco
{
    public interface JCoRecordMetaData
    {
        // The position of the named field, or -1.
        int indexOf(string fieldName);

        // The position of the named field, looked up for the given component of the caller.
        int getIndexOf(int componentId, string fieldName);
    }
}
