// Stand-in for the RFC connector's JCoRecord: a structure, table or parameter list of fields.
namespace dramevel.conn.jco
{
    public interface JCoRecord
    {
        JCoRecordMetaData getRecordMetaData();
    }
}
