/*
 * Private JDBC parameter codes: nullability 0 to 2 and modes 0, 1, 2 and 4.
 */
namespace java.sql
{
	public class ParameterMetaDataFields
	{
		private int parameterNoNulls = 0;
		private int parameterNullable = 1;
		private int parameterNullableUnknown = 2;
		
		private int parameterModeUnknown = 0;
		private int parameterModeIn = 1;
		private int parameterModeInOut = 2;
		private int parameterModeOut = 4;
	}
}
