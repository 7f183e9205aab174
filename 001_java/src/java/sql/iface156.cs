/*
 * Declares empty SQL interfaces; CallableStatement extends PreparedStatement, and NClob extends
 * Clob.
 */
namespace java.sql
{
	public interface Array
	{
	}
	public interface Blob
	{
	}
	public interface CallableStatement : PreparedStatement
	{
	}
	public interface DatabaseMetaData
	{
	}
	public interface NClob : Clob
	{
	}
}
