/*
 * Builds result-set metadata from an ODBC data reader at construction: it reads the field count,
 * then maps each column's CLR field type to a java.sql.Types code and stores the name and code
 * under a 1-based key. The accessors look columns up in that table by JDBC column index, so
 * callers pass 1 for the first column. No reference to the reader is kept, so later movement of
 * the reader does not change the metadata.
 */
using System;
using System.Data.Odbc;
using System.Collections;

namespace java.sql.impl
{
	public class AdoResultSetMetaData : ResultSetMetaData
	{
		/// <summary>
		/// Fixed at construction from FieldCount; entries exist for keys 1 through this value.
		/// </summary>
		int mColumnCount;
		/// <summary>
		/// Keyed by a boxed 1-based int index; lookups also pass int, so the keys compare equal.
		/// </summary>
		Hashtable mColumnMetadata;
		public AdoResultSetMetaData(OdbcDataReader odbcreader)
		{
			mColumnCount=odbcreader.FieldCount; 
		
			mColumnMetadata=new Hashtable();
			
			for (int i=0; i<mColumnCount; i++)
			{
				Type coltype=odbcreader.GetFieldType(i);
				// Default for unrecognized types; the final else sets the same value again.
				int bcoltype=java.sql.Types.OTHER;
				// Exact type match: e.g. Int32 maps to INTEGER, Single to FLOAT, Double to DOUBLE,
				// and Boolean, which no branch matches, to OTHER.
				if (typeof(string)==coltype)
				{
					bcoltype=java.sql.Types.VARCHAR;
				}
				else
				if (typeof (System.Int16)==coltype)
				{
					bcoltype=java.sql.Types.SMALLINT;
				}
				else
				if (typeof (System.Int32)==coltype)
				{
					bcoltype=java.sql.Types.INTEGER;
				}
				else
				if (typeof (System.Int64)==coltype)
				{
					bcoltype=java.sql.Types.BIGINT;
				}
				else
				if (typeof (System.Decimal)==coltype)
				{
					bcoltype=java.sql.Types.DECIMAL;
				}
				else
				if (typeof (System.Double)==coltype)
				{
					bcoltype=java.sql.Types.DOUBLE;
				}
				else
				if (typeof (System.Single)==coltype)
				{
					bcoltype=java.sql.Types.FLOAT;
				}
				else
				if (typeof (System.DateTime)==coltype)
				{
					// Every DateTime column reports TIMESTAMP, including any date-only column the
					// ODBC driver surfaces as DateTime.
					bcoltype=java.sql.Types.TIMESTAMP;
				}
				else
				if (typeof (System.Byte[])==coltype)
				{
					bcoltype=java.sql.Types.VARBINARY;
				}
				else
				if (typeof(System.TimeSpan)==coltype)
				{
					bcoltype=java.sql.Types.TIME;
				}
				else
				{
					bcoltype=java.sql.Types.OTHER;
				}
				 
				// Shifts the 0-based reader ordinal to JDBC's 1-based index: reader column 0 is
				// stored under key 1.
				mColumnMetadata[i+1]= new MetaDataEntry(odbcreader.GetName(i),bcoltype);

			}
		}
        #region Implementation of IResultSetMetaData

        /// <summary>
        /// Returns the count captured at construction; 0 for a reader with no fields.
        /// </summary>
        public int getColumnCount()
        {
			return mColumnCount;
        }
        
        public bool isAutoIncrement (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public bool isCaseSensitive (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public bool isSearchable (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public bool isCurrency (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public int isNullable (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public bool isSigned (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public int getColumnDisplaySize (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        /// <summary>
        /// Label and name both return the same reader column name.
        /// </summary>
        public string getColumnLabel (int columnIndex) 
        {
        	// An index outside 1 to the column count finds no entry; the cast yields null and
        	// reading ColumnName then throws NullReferenceException.
        	return  ((MetaDataEntry) mColumnMetadata[columnIndex]).ColumnName;
        }

        public string getColumnName(int columnIndex)
        {
        	return  ((MetaDataEntry) mColumnMetadata[columnIndex]).ColumnName;
        }

        public string getSchemaName (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public int getPrecision (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public int getScale (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public string getTableName (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public string getCatalogName (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public int getColumnType (int columnIndex)
        {
        	// Returns the java.sql.Types code chosen in the constructor; e.g. a reader column of
        	// CLR type Decimal gives DECIMAL.
        	return ((MetaDataEntry) mColumnMetadata[columnIndex]).ColumnType;
        }
        
        public string getColumnTypeName (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public bool isReadOnly (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public bool isWritable (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public bool isDefinitelyWritable (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        public string getColumnClassName (int columnIndex)
        {
        	throw new System.NotImplementedException ();
        }
        
        /// <summary>
        /// Immutable pair of a column's reader name and its java.sql.Types code, created once per
        /// column.
        /// </summary>
        public class MetaDataEntry
        {
        	private string mcolumname;
        	private int mtype;
        	
        	public MetaDataEntry(string columnname, int type)
        	{
        		mcolumname=columnname;
        		mtype=type;
        	}
        	
	        public string ColumnName { get { return mcolumname;  } }
	        public int ColumnType { get { return mtype; } }
        }

       #endregion
    }
}
