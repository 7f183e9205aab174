/*
 * Holds JDBC transaction isolation levels as private fields; the levels above NONE are distinct
 * bit values 1, 2, 4 and 8.
 */
namespace java.sql
{
	public class ConnectionFields
	{
		private int TRANSACTION_NONE = 0;
				
		private int TRANSACTION_READ_UNCOMMITTED = 1;
		
		
		private int TRANSACTION_READ_COMMITTED = 2;
		
		
		private int TRANSACTION_REPEATABLE_READ = 4;
		
		
		private int TRANSACTION_SERIALIZABLE = 8;
	}
}
