/*
 * Lists the JDBC SQL type codes as int constants in a static class; every code is distinct, and
 * several are zero or negative.
 */
namespace java.sql
{
    /// <summary>
    /// The SQL type codes of JDBC.
    /// </summary>
    public static class Types
    {
        public const int BIT = -7, TINYINT = -6, SMALLINT = 5, INTEGER = 4, BIGINT = -5, FLOAT = 6, REAL = 7, DOUBLE = 8,
            NUMERIC = 2, DECIMAL = 3, CHAR = 1, VARCHAR = 12, LONGVARCHAR = -1, DATE = 91, TIME = 92, TIMESTAMP = 93,
            BINARY = -2, VARBINARY = -3, LONGVARBINARY = -4, NULL = 0, OTHER = 1111, BOOLEAN = 16;
    }
}
