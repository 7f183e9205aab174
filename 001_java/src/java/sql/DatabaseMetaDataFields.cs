/*
 * Holds JDBC DatabaseMetaData code values as private fields, grouped by the metadata query they
 * describe. Values repeat across groups, so a number has meaning only alongside its group: 0 is
 * procedureResultUnknown, columnNoNulls, bestRowTemporary and importedKeyCascade alike.
 */
namespace java.sql
{
	public class DatabaseMetaDataFields
	{
		
		private int procedureResultUnknown = 0;
		
		
		private int procedureNoResult = 1;
		
		
		private int procedureReturnsResult = 2;
		
		
		private int procedureColumnUnknown = 0;
		
		
		private int procedureColumnIn = 1;
		
		
		private int procedureColumnInOut = 2;
		
		
		private int procedureColumnOut = 4;
		
		
		private int procedureColumnReturn = 5;
		
		
		/// <summary>
		/// procedureColumnResult takes 3, between InOut 2 and Out 4, so the mode codes are not in
		/// declaration order.
		/// </summary>
		private int procedureColumnResult = 3;
		
		
		private int procedureNoNulls = 0;
		
		
		private int procedureNullable = 1;
		
		
		private int procedureNullableUnknown = 2;
		
		
		private int columnNoNulls = 0;
		
		
		private int columnNullable = 1;
		
		
		private int columnNullableUnknown = 2;
		
		
		private int bestRowTemporary = 0;
		
		
		private int bestRowTransaction = 1;
		
		
		private int bestRowSession = 2;
		
		
		/// <summary>
		/// The bestRow pseudo-column group restarts at 0, overlapping the scope values just above.
		/// </summary>
		private int bestRowUnknown = 0;
		
		
		private int bestRowNotPseudo = 1;
		
		
		private int bestRowPseudo = 2;
		
		
		private int versionColumnUnknown = 0;
		
		
		private int versionColumnNotPseudo = 1;
		
		
		private int versionColumnPseudo = 2;
		
		
		/// <summary>
		/// importedKey values 0 to 4 are update or delete rules and 5 to 7 are deferrability,
		/// sharing one range.
		/// </summary>
		private int importedKeyCascade = 0;
		
		
		private int importedKeyRestrict = 1;
		
		
		private int importedKeySetNull = 2;
		
		
		private int importedKeyNoAction = 3;
		
		
		private int importedKeySetDefault = 4;
		
		
		private int importedKeyInitiallyDeferred = 5;
		
		
		private int importedKeyInitiallyImmediate = 6;
		
		
		private int importedKeyNotDeferrable = 7;
		
		
		private int typeNoNulls = 0;
		
		
		private int typeNullable = 1;
		
		
		private int typeNullableUnknown = 2;
		
		
		private int typePredNone = 0;
		
		
		private int typePredChar = 1;
		
		
		private int typePredBasic = 2;
		
		
		private int typeSearchable = 3;
		
		
		/// <summary>
		/// Index and attribute codes are typed short, unlike the int fields around them.
		/// </summary>
		private short tableIndexStatistic = 0;
		
		
		private short tableIndexClustered = 1;
		
		
		private short tableIndexHashed = 2;
		
		
		private short tableIndexOther = 3;
		
		
		private short attributeNoNulls = 0;
		
		
		private short attributeNullable = 1;
		
		
		private short attributeNullableUnknown = 2;
		
		
		private int sqlStateXOpen = 1;
		
		
		private int sqlStateSQL99 = 2;
	}
}
