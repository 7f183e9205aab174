using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.logging;

namespace dramevel.ip.bi.@base.service.connection.impl
{
	using BIBaseRuntimeException = dramevel.ip.bi.@base.exception.BIBaseRuntimeException;
	using CategoryName = dramevel.ip.bi.@base.service.logging.CategoryName;
	using Exception = java.lang.Exception;
	using Class = java.lang.Class;
	using Enum = java.lang.Enum;

	//-----------------------------------------------------------
	// BIBaseClassHeaderBegin
	// Class name:     ConnectionException.cs
	// Type:           Class
	// Version:        "0.0.1"
	// Description:    This is a connection class within the connection package.
	// BIBaseClassHeaderEnd
	//-----------------------------------------------------------

	public class ConnectionException : BIBaseRuntimeException
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void dio()
		{
		}

		/// <summary>
		/// Created once in the static constructor and shared by every instance. It is exposed
		/// through CATEGORY_CONNECTION, which the public message-key constructors pass to the base
		/// class.
		/// </summary>
		internal static CategoryName m_category;

		/// <summary>
		/// Holds 0 unless the connector-type constructor supplied a code. 0 is not one of the
		/// declared error codes.
		/// </summary>
		private int m_errorCode;
		private ConnectorType m_type;
		/// <summary>
		/// Stays null until setGenericErrorType is called. Null means the category is derived on
		/// each call to getGenericErrorType.
		/// </summary>
		private GenericErrorType m_genericErrorType;

		/// <summary>
		/// A Java serialization identifier for this exception class. Change it only if the
		/// serialized form is meant to become incompatible.
		/// </summary>
		private const long serialVersionUID = -5769060320440977632L;

		static ConnectionException()
		{
			// Runs before any instance is built, so CATEGORY_CONNECTION is never null when the
			// public constructors pass it to the base class.
			m_category = CategoryName.create(CategoryName.CATEGORY_BASE_APPLICATION_BI, "Connection");
		}
		/// <summary>
		/// Connection error code: Programming error, e.g. invalid exception
		/// </summary>
		public const int ERROR_PROGRAM = 101;
		/// <summary>
		/// Connection error code: Configuration error, e.g. invalid exception
		/// </summary>
		public const int ERROR_CONFIGURATION = 101;
		/// <summary>
		/// Connection error code: problems accessing remote system.
		/// </summary>
		public const int ERROR_COMMUNICATION = 102;
		/// <summary>
		/// Connection error code: authorization problems
		/// </summary>
		public const int ERROR_LOGON_FAILURE = 103;
		/// <summary>
		/// Connection error code: risky situation on the remote system.
		/// </summary>
		public const int ERROR_SYSTEM_FAILURE = 104;
		/// <summary>
		/// Connection error code: abap side exception
		/// </summary>
		public const int ERROR_APPLICATION_EXCEPTION = 105;
		/// <summary>
		/// Connection error code: problems on resources (memory, files, ...)
		/// </summary>
		public const int ERROR_RESOURCE = 106;
		/// <summary>
		/// Connection error code: problems with protocol
		/// </summary>
		public const int ERROR_PROTOCOL = 107;
		/// <summary>
		/// Connection error code: problems with internal state
		/// </summary>
		public const int ERROR_INTERNAL = 108;
		/// <summary>
		/// Connection error code: executed operation was canceled
		/// </summary>
		public const int ERROR_CANCELLED = 109;
		/// <summary>
		/// Connection error code: connection busy error
		/// </summary>
		public const int ERROR_STATE_BUSY = 110;
		/// <summary>
		/// Connection error code: problems with extension
		/// </summary>
		public const int ERROR_EXTENSION = 120;
		/// <summary>
		/// Connection error code: null handle
		/// </summary>
		public const int ERROR_NULL_HANDLE = 121;
		/// <summary>
		/// Connection error code: conversion error between unicode and legacy codepages
		/// </summary>
		public const int ERROR_CONVERSION = 122;
		/// <summary>
		/// Connection error code: function module not found
		/// </summary>
		public const int ERROR_FUNCTION_NOT_FOUND = 123;
		/// <summary>
		/// Connection error code: Illegal transaction ID in call to asynchronous RFC function modules
		/// </summary>
		public const int ERROR_ILLEGAL_TID = 124;
		/// <summary>
		/// Connection error code: The codepage you tried to set is not supported
		/// </summary>
		public const int ERROR_UNSUPPORTED_CODEPAGE = 125;
		/// <summary>
		/// Connection error code: ABAP side exception
		/// </summary>
		public const int ERROR_ABAP_EXCEPTION = 126;
		/// <summary>
		/// Connection error code: The declared Parameter name cannot be found in the Function
		/// </summary>
		public const int ERROR_FIELD_NOT_FOUND = 127;
		/// <summary>
		/// Connection error code: Java or ABAP version does not support called function
		/// </summary>
		public const int ERROR_NOT_SUPPORTED = 128;
		/// <summary>
		/// Connection error code: Problems while starting RFC server
		/// </summary>
		public const int ERROR_SERVER_STARTUP = 129;
		/// <summary>
		/// Connection error code: Problems while initializing xml parser
		/// </summary>
		public const int ERROR_XML_PARSER = 130;
		/// <summary>
		/// Connection error code: Illegal argument passed by user
		/// </summary>
		public const int ERROR_ILLEGAL_ARGUMENT = 131;
		/// <summary>
		/// Connection error code: Cannot start concurrent call
		/// </summary>
		public const int ERROR_CONCURRENT_CALL = 132;
		/// <summary>
		/// Connection error code: NULL or expired handle
		/// </summary>
		public const int ERROR_INVALID_HANDLE = 133;
		/// <summary>
		/// Connection error code: Problems while initializing JCo layer
		/// </summary>
		public const int ERROR_INITIALIZATION = 134;
		/// <summary>
		/// Connection error code: ABAP call timeout
		/// </summary>
		public const int ERROR_TIMEOUT = 135;
		/// <summary>
		/// Connection error code: Call illegal in current state
		/// </summary>
		public const int ERROR_ILLEGAL_STATE = 136;
		/// <summary>
		/// Connection error code: Execution context not found
		/// </summary>
		public const int ERROR_CONTEXT_NOT_FOUND = 137;
		/// <summary>
		/// Connection error code: Serialized session state cannot be loaded
		/// </summary>
		public const int ERROR_DSR_LOAD_ERROR = 150;
		/// <summary>
		/// Connection error code: One or more passport cannot be constructed
		/// </summary>
		public const int ERROR_DSR_PASSPORT_NOT_RECEIVED = 151;
		/// <summary>
		/// Connection error code: Stateful session on destination system is not valid
		/// </summary>
		public const int ERROR_DSR_PASSPORT_NOT_VALID = 152;
		/// <summary>
		/// Connection error code: Session reference not valid
		/// </summary>
		public const int ERROR_SESSION_REF_NOT_VALID = 153;
		/// <summary>
		/// Connection error code: Problems while loading JavaRFM client
		/// </summary>
		public const int ERROR_JARM_LOAD_ERROR = 155;
		/// <summary>
		/// Connection error code: Problems using SharableContainer
		/// </summary>
		public const int ERROR_SHAREABLE_CONTAINER = 160;
		/// <summary>
		/// Connection error code: Problems creating session in JCo
		/// </summary>
		public const int ERROR_CREATE_SESSION = 170;
		/// <summary>
		/// Connection error code: Problems passivating session in JCo
		/// </summary>
		public const int ERROR_PASSIVATE_SESSION = 171;
		/// <summary>
		/// Connection error code: Problems restoring session in JCo
		/// </summary>
		public const int ERROR_RESTORE_SESSION = 172;
		/// <summary>
		/// Connection error code: Destination Data Invalid
		/// </summary>
		public const int ERROR_DESTINATION_DATA_INVALID = 180;
		/// <summary>
		/// Connection error code: Data Provider server data invalid, one or more required server parameters are  missing
		/// </summary>
		public const int ERROR_SERVER_DATA_INVALID = 181;
		/// <summary>
		/// Connection error code: User canceled getting JCo destination / Jar RFM destination ...
		/// </summary>
		public const int LOGON_CANCEL = 182;

		/// <summary>
		/// Exception constructor. Exception object uses root cause localization category.
		/// </summary>
		/// <param name="throwable"> Cause of this exception. </param>
		public ConnectionException(Exception throwable) : base(throwable)
		{
		  // Wrapping a cause alone gives no code and no connector type. getErrorCode then returns
		  // 0 and the category falls back to OTHER.
		  m_errorCode = 0;
		  m_type = ConnectionException.ConnectorType.OTHER;
		}

		/// <summary>
		/// Exception constructor. Exception object uses connection localization category.
		/// </summary>
		/// <param name="classForExceptionAndLocalization"> Class where the exception was thrown. </param>
		/// <param name="key"> Key for message to resource bundle. </param>
		/// <param name="arguments"> Arguments that are to be placed into the message determined by the given key. </param>
		public ConnectionException(Class classForExceptionAndLocalization, string key, object[] arguments) : base(classForExceptionAndLocalization, key, arguments, CATEGORY_CONNECTION)
		{
		  // The message-key constructors never take a code, so code 0 and connector OTHER are
		  // fixed for them.
		  m_errorCode = 0;
		  m_type = ConnectionException.ConnectorType.OTHER;
		}

		/// <summary>
		/// Exception constructor. Exception object uses connection localization category.
		/// </summary>
		/// <param name="classForExceptionAndLocalization"> Class where the exception was thrown. </param>
		/// <param name="key"> Key for message to resource bundle. </param>
		/// <param name="arguments"> Arguments that are to be placed into the message determined by the given key. </param>
		/// <param name="rootCause"> Cause of this exception. </param>
		public ConnectionException(Class classForExceptionAndLocalization, string key, object[] arguments, Exception rootCause) : base(classForExceptionAndLocalization, key, arguments, rootCause, CATEGORY_CONNECTION)
		{
		  m_errorCode = 0;
		  m_type = ConnectionException.ConnectorType.OTHER;
		}

		/// <summary>
		/// Getter for the shared connection logging category used by the public constructors that
		/// take a message key.
		/// </summary>
		public static CategoryName CATEGORY_CONNECTION
		{
			get
			{
				return m_category;
			}
		}

		/// <summary>
		/// Exception constructor for a failure of the given connector type.
		/// </summary>
		/// <param name="cause"> Cause of this exception. </param>
		/// <param name="type"> Connector type that raised the error. </param>
		/// <param name="errorCode"> Connection error code. </param>
		public ConnectionException(Exception cause, ConnectorType type, int errorCode) : base(cause, (errorCode == LOGON_CANCEL ? true : false))
		{
		  m_errorCode = 0;
		  m_type = ConnectionException.ConnectorType.OTHER;

		  // These overwrite the defaults assigned just above, so the code and connector type from
		  // the caller are what the getters return.
		  this.m_errorCode = errorCode;
		  this.m_type = type;
		}

		/// <summary>
		/// Exception constructor. Exception object uses connection localization category.
		/// </summary>
		/// <param name="classForExceptionAndLocalization"> The class where the exception is thrown. </param>
		/// <param name="key"> Key for message to resource bundle. </param>
		public ConnectionException(Class classForExceptionAndLocalization, string key) : base(classForExceptionAndLocalization, key, CATEGORY_CONNECTION)
		{
		  m_errorCode = 0;
		  m_type = ConnectionException.ConnectorType.OTHER;
		}

		/// <summary>
		/// Exception constructor. Exception object uses connection localization category.
		/// </summary>
		/// <param name="classForExceptionAndLocalization"> Class where the exception was thrown. </param>
		/// <param name="key"> Key for message to resource bundle. </param>
		/// <param name="rootCause"> Cause of this exception. </param>
		public ConnectionException(Class classForExceptionAndLocalization, string key, Exception rootCause) : base(classForExceptionAndLocalization, key, rootCause, CATEGORY_CONNECTION)
		{
		  m_errorCode = 0;
		  m_type = ConnectionException.ConnectorType.OTHER;
		}

		/// <summary>
		/// Exception constructor.
		/// </summary>
		/// <param name="classForExceptionAndLocalization"> Class where the exception was thrown. </param>
		/// <param name="key"> Key for message to resource bundle. </param>
		/// <param name="categoryName"> category of the exception </param>
		protected internal ConnectionException(Class classForExceptionAndLocalization, string key, CategoryName categoryName) : base(classForExceptionAndLocalization, key, categoryName)
		{
		  m_errorCode = 0;
		  m_type = ConnectionException.ConnectorType.OTHER;
		}

		/// <summary>
		/// Exception constructor. Exception object uses given localization category.
		/// </summary>
		/// <param name="classForExceptionAndLocalization"> Class where the exception was thrown. </param>
		/// <param name="key"> Key for message to resource bundle. </param>
		/// <param name="arguments"> Arguments that are to be placed into the message determined by the given key. </param>
		/// <param name="categoryName"> category of the exception </param>
		protected internal ConnectionException(Class classForExceptionAndLocalization, string key, object[] arguments, CategoryName categoryName) : base(classForExceptionAndLocalization, key, arguments, categoryName)
		{
		  m_errorCode = 0;
		  m_type = ConnectionException.ConnectorType.OTHER;
		}


		/// <summary>
		/// Exception constructor.
		/// </summary>
		/// <param name="classForExceptionAndLocalization"> Class where the exception was thrown. </param>
		/// <param name="key"> Key for message to resource bundle. </param>
		/// <param name="rootCause"> Cause of this exception. </param>
		/// <param name="categoryName"> category of the exception </param>
		protected internal ConnectionException(Class classForExceptionAndLocalization, string key, Exception rootCause, CategoryName categoryName) : base(classForExceptionAndLocalization, key, rootCause, categoryName)
		{
		  m_errorCode = 0;
		  m_type = ConnectionException.ConnectorType.OTHER;
		}

		  /// <summary>
		  /// Exception constructor.
		  /// </summary>
		  /// <param name="classForExceptionAndLocalization"> Class where the exception was thrown. </param>
		  /// <param name="key"> Key for message to resource bundle. </param>
		  /// <param name="arguments"> Arguments that are to be placed into the message determined by the given key. </param>
		  /// <param name="rootCause"> Cause of this exception. </param>
		  /// <param name="categoryName"> category of the exception </param>
		protected internal ConnectionException(Class classForExceptionAndLocalization, string key, object[] arguments, Exception rootCause, CategoryName categoryName) : base(classForExceptionAndLocalization, key, arguments, rootCause, categoryName)
		{
		  m_errorCode = 0;
		  m_type = ConnectionException.ConnectorType.OTHER;
		}


		/// <summary>
		/// Return ErrorCode
		/// </summary>
		/// <returns> errorcode </returns>
		public virtual int getErrorCode()
		{
			return m_errorCode;
		}

		/// <summary>
		/// Return ConnectorType
		/// </summary>
		/// <returns> refConnector Type </returns>
		public virtual ConnectorType getConnectorType()
		{
			return m_type;
		}

		/// <summary>
		/// Return GenericErrorType
		/// </summary>
		/// <returns> generic error type </returns>
		public virtual GenericErrorType getGenericErrorType()
		{
			// An explicitly set category always wins over the mapping below, so
			// setGenericErrorType can override what the error code would otherwise imply.
			if (m_genericErrorType != null)
			{
			  return m_genericErrorType;
			}

			// The error code is only mapped for JCO connectors. Any other connector type reports
			// OTHER unless a category was set explicitly, even when it carries the same numeric
			// code.
			if (m_type == ConnectorType.JCO)
			{
			  // Codes not listed here fall through to OTHER. For example, a JCO exception with
			  // code 102 (ERROR_COMMUNICATION) or 107 (ERROR_PROTOCOL) yields CONNECTION.
			  switch (m_errorCode)
			  {
				  case ConnectionException.ERROR_LOGON_FAILURE:
					  return GenericErrorType.AUTHENTICATION;

				  case ConnectionException.ERROR_APPLICATION_EXCEPTION:
					  return GenericErrorType.APPLICATION_EXCEPTION;

				  // ERROR_CONFIGURATION has the value 101, so any JCO exception created with code
				  // 101 maps to CONFIGURATION, including one created with ERROR_PROGRAM.
				  case ConnectionException.ERROR_CONFIGURATION:
					  return GenericErrorType.CONFIGURATION;

				  case ConnectionException.ERROR_COMMUNICATION:
				  case ConnectionException.ERROR_PROTOCOL:
					  return GenericErrorType.CONNECTION;
			  }
			}

			// Exceptions built by the localized-message constructors keep code 0 and type OTHER,
			// so they always land here unless a category was set.
			return GenericErrorType.OTHER;
		}

		/// <summary>
		/// Passing null clears an explicit category, after which getGenericErrorType derives it
		/// again from the connector type and code.
		/// </summary>
		public virtual void setGenericErrorType(GenericErrorType errorType)
		{
			m_genericErrorType = errorType;
		}


		/// <summary>
		/// A Java-style enum over the java.lang Enum base. JCO is the only connector type for which
		/// error codes are translated into a generic category.
		/// </summary>
		public sealed class ConnectorType : Enum
		{
			private static readonly ConnectorType m_jco;
			private static readonly ConnectorType m_other;

			private static readonly ConnectorType[] valueList;

			static ConnectorType()
			{
				// The ordinals follow declaration order and must stay in step with the position in
				// valueList, since the base enum relies on name and ordinal.
				m_jco = new ConnectorType("JCO", 0);
				m_other = new ConnectorType("OTHER", 1);
				valueList = new ConnectorType[] { m_jco, m_other };
			}

			public static ConnectorType JCO
			{
				get
				{
					return m_jco;
				}
			}

			public static ConnectorType OTHER
			{
				get
				{
					return m_other;
				}
			}

			private ConnectorType(string name, int ordinal) : base(name, ordinal)
			{
			}

			public static ConnectorType[] values()
			{
				// A copy is returned so that callers cannot reorder or replace the shared
				// constants.
				return (ConnectorType[])valueList.Clone();
			}

			public static ConnectorType valueOf(string name)
			{
				// The lookup goes through the runtime class of this type, so name must match one
				// of the declared names exactly, such as "JCO".
				return (ConnectorType)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ConnectorType).TypeHandle), name);
			}
		}

		/// <summary>
		/// The broad category callers use to react to logon, setup or communication failures
		/// without checking individual codes.
		/// </summary>
		public sealed class GenericErrorType : Enum
		{
			private static readonly GenericErrorType m_other;
			private static readonly GenericErrorType m_authentication;
			private static readonly GenericErrorType m_configuration;
			private static readonly GenericErrorType m_connection;
			private static readonly GenericErrorType m_applicationException;

			private static readonly GenericErrorType[] valueList;

				static GenericErrorType()
				{
				// OTHER takes ordinal 0 and is the fallback for unmapped codes. New values should
				// be appended so that existing ordinals keep their meaning.
				m_other = new GenericErrorType("OTHER", 0);
				m_authentication = new GenericErrorType("AUTHENTICATION", 1);
				m_configuration = new GenericErrorType("CONFIGURATION", 2);
				m_connection = new GenericErrorType("CONNECTION", 3);
				m_applicationException = new GenericErrorType("APPLICATION_EXCEPTION", 4);
				// The array order matches the ordinals 0 to 4, so values() lists the categories in
				// ordinal order.
				valueList = new GenericErrorType[] { m_other, m_authentication, m_configuration, m_connection, m_applicationException };
				}

			public static GenericErrorType OTHER
			{
				get
				{
					return m_other;
				}
			}

			public static GenericErrorType AUTHENTICATION
			{
				get
				{
					return m_authentication;
				}
			}

			public static GenericErrorType CONFIGURATION
			{
				get
				{
					return m_configuration;
				}
			}

			public static GenericErrorType CONNECTION
			{
				get
				{
					return m_connection;
				}
			}

			public static GenericErrorType APPLICATION_EXCEPTION
			{
				get
				{
					return m_applicationException;
				}
			}

			private GenericErrorType(string name, int ordinal) : base(name, ordinal)
			{
			}

			public static GenericErrorType[] values()
			{
				// A copy is returned so that the shared array cannot be changed through the
				// result.
				return (GenericErrorType[])valueList.Clone();
			}

			public static GenericErrorType valueOf(string name)
			{
				// name must be one of the five declared names, such as "AUTHENTICATION".
				return (GenericErrorType)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(GenericErrorType).TypeHandle), name);
			}
		}
	}
}
