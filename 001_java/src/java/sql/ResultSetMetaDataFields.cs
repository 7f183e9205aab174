/*
 * Private column nullability codes: no nulls 0, nullable 1, unknown 2.
 */
namespace java.sql
{
	public class ResultSetMetaDataFields
	{
		private int columnNoNulls = 0;
		private int columnNullable = 1;
		private int columnNullableUnknown = 2;
	}
}
