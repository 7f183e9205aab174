/*
 * Implements ParameterMetaData over an OdbcCommand passed to the constructor and kept for the
 * object's lifetime. Only the type lookup returns a value. Any caller asking for the count,
 * nullability, sign, precision, scale, type name, class name or mode gets
 * System.NotImplementedException.
 */
using java.sql;
using System.Data.Odbc;

namespace java.sql.impl
{
	/// <summary>
	/// Holds the command, but every method except getParameterType throws.
	/// </summary>
	public class AdoParameterMetaData : ParameterMetaData
    {
        /// <summary>
        /// Refers to the caller's own command object, and a null command is accepted without a
        /// check.
        /// </summary>
        private OdbcCommand lOdbcCommand;

        public AdoParameterMetaData(OdbcCommand odbcCommand)
        {
            lOdbcCommand = odbcCommand;
        }

        #region Implementation of IParameterMetaData
		public int getParameterCount()
        {
            throw new System.NotImplementedException();
        }

        public int isNullable(int param)
        {
            throw new System.NotImplementedException();
        }

        public bool isSigned(int param)
        {
            throw new System.NotImplementedException();
        }

        public int getPrecision(int param)
        {
            throw new System.NotImplementedException();
        }

        public int getScale(int param)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Returns CHAR for every index and does not check the index.
        /// </summary>
        public int getParameterType(int param)
        {
        	// An index of 0, a negative index or one past the last parameter still yields CHAR.
        	return Types.CHAR;
       
        }

        public string getParameterTypeName(int param)
        {
            throw new System.NotImplementedException();
        }

        public string getParameterClassName(int param)
        {
            throw new System.NotImplementedException();
        }

        public int getParameterMode(int param)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}
