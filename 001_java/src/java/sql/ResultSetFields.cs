/*
 * Private JDBC result-set codes: fetch direction 1000 to 1002, type 1003 to 1005, concurrency 1007
 * to 1008, plus holdability 1 and 2.
 */
namespace java.sql
{
	public class ResultSetFields
	{
		
		private int FETCH_FORWARD = 1000;
		
		private int FETCH_REVERSE = 1001;
		
		private int FETCH_UNKNOWN = 1002;
		
		private int TYPE_FORWARD_ONLY = 1003;
		
		private int TYPE_SCROLL_INSENSITIVE = 1004;
		
		private int TYPE_SCROLL_SENSITIVE = 1005;
		
		private int CONCUR_READ_ONLY = 1007;
		
		private int CONCUR_UPDATABLE = 1008;
		
		private int HOLD_CURSORS_OVER_COMMIT = 1;
		
		private int CLOSE_CURSORS_AT_COMMIT = 2;
	}
}
