/*
 * Private JDBC statement codes; RETURN_GENERATED_KEYS shares 1 with CLOSE_CURRENT_RESULT, and
 * batch results use the negative values -2 and -3.
 */
namespace java.sql
{
	public class StatementFields
	{		
		private int CLOSE_CURRENT_RESULT = 1;
		private int KEEP_CURRENT_RESULT = 2;
		private int CLOSE_ALL_RESULTS = 3;
		private int SUCCESS_NO_INFO = -2;
		private int EXECUTE_FAILED = -3;
		private int RETURN_GENERATED_KEYS = 1;
		private int NO_GENERATED_KEYS = 2;
	}
}
