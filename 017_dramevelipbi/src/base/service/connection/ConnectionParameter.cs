/*
 * A Java-style enum of 53 connection parameter keys on the java.lang.Enum base, each constant
 * carrying its name and ordinal. enumValues lists the constants in ordinal order, and values and
 * valueOf look them up there. The getters read a java.util.Properties under the constant's name.
 * Each reader checks for a null property set before the lookup and then returns null, the empty
 * text, the default or the parsed value, so callers may pass a missing property set without
 * checking it first.
 */
namespace dramevel.ip.bi.@base.service.connection
{
	/// <summary>
	/// The parameters of a system description. Each constant is read from the system's properties
	/// under its own name.
	/// </summary>
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/base/service/connection/ConnectionParameter;>;")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Public)]
	public sealed class ConnectionParameter : global::java.lang.Enum
	{
		/// <summary>
		/// Ordinals run from 0 without gaps in declaration order and match each constant's position
		/// in enumValues. A new constant needs the next ordinal here and an entry at the same place
		/// in that array, or values and valueOf will not know it.
		/// </summary>
		public static readonly ConnectionParameter CONNECTION_TYPE = new ConnectionParameter("CONNECTION_TYPE", 0);
		public static readonly ConnectionParameter POLY_PROPERTIES = new ConnectionParameter("POLY_PROPERTIES", 1);
		public static readonly ConnectionParameter HTTP_CONNECTION = new ConnectionParameter("HTTP_CONNECTION", 2);
		public static readonly ConnectionParameter PROPERTY_SAC_OBJECT_SERVICES_METHOD = new ConnectionParameter("PROPERTY_SAC_OBJECT_SERVICES_METHOD", 3);
		public static readonly ConnectionParameter SERVER = new ConnectionParameter("SERVER", 4);
		public static readonly ConnectionParameter PORT = new ConnectionParameter("PORT", 5);
		public static readonly ConnectionParameter CLIENT = new ConnectionParameter("CLIENT", 6);
		public static readonly ConnectionParameter USER_NAME = new ConnectionParameter("USER_NAME", 7);
		public static readonly ConnectionParameter ALIAS_USER = new ConnectionParameter("ALIAS_USER", 8);
		public static readonly ConnectionParameter PASSWORD = new ConnectionParameter("PASSWORD", 9);
		public static readonly ConnectionParameter LANGUAGE = new ConnectionParameter("LANGUAGE", 10);
		public static readonly ConnectionParameter FALLBACK_LANGUAGES = new ConnectionParameter("FALLBACK_LANGUAGES", 11);
		public static readonly ConnectionParameter MYSAPSSO2 = new ConnectionParameter("MYSAPSSO2", 12);
		public static readonly ConnectionParameter GETSSO2 = new ConnectionParameter("GETSSO2", 13);
		public static readonly ConnectionParameter X509CERT = new ConnectionParameter("X509CERT", 14);
		public static readonly ConnectionParameter BOE_SESSION_TICKET = new ConnectionParameter("BOE_SESSION_TICKET", 15);
		public static readonly ConnectionParameter AUTH_TYPE = new ConnectionParameter("AUTH_TYPE", 16);
		public static readonly ConnectionParameter APPLICATION_SERVER = new ConnectionParameter("APPLICATION_SERVER", 17);
		public static readonly ConnectionParameter SYSTEM_NUMBER = new ConnectionParameter("SYSTEM_NUMBER", 18);
		public static readonly ConnectionParameter MESSAGE_SERVER = new ConnectionParameter("MESSAGE_SERVER", 19);
		public static readonly ConnectionParameter MESSAGE_SERVER_PORT = new ConnectionParameter("MESSAGE_SERVER_PORT", 20);
		public static readonly ConnectionParameter R3NAME = new ConnectionParameter("R3NAME", 21);
		public static readonly ConnectionParameter SERVER_GROUP = new ConnectionParameter("SERVER_GROUP", 22);
		public static readonly ConnectionParameter GATEWAY_HOST = new ConnectionParameter("GATEWAY_HOST", 23);
		public static readonly ConnectionParameter GATEWAY_PORT = new ConnectionParameter("GATEWAY_PORT", 24);
		public static readonly ConnectionParameter SAP_ROUTER = new ConnectionParameter("SAP_ROUTER", 25);
		public static readonly ConnectionParameter SAP_ROUTER_EXTERNAL = new ConnectionParameter("SAP_ROUTER_EXTERNAL", 26);
		public static readonly ConnectionParameter SNC_MODE = new ConnectionParameter("SNC_MODE", 27);
		public static readonly ConnectionParameter SNC_PARTNERNAME = new ConnectionParameter("SNC_PARTNERNAME", 28);
		public static readonly ConnectionParameter SNC_QOP = new ConnectionParameter("SNC_QOP", 29);
		public static readonly ConnectionParameter SNC_MYNAME = new ConnectionParameter("SNC_MYNAME", 30);
		public static readonly ConnectionParameter SNC_LIBRARY = new ConnectionParameter("SNC_LIBRARY", 31);
		public static readonly ConnectionParameter CODEPAGE = new ConnectionParameter("CODEPAGE", 32);
		public static readonly ConnectionParameter LCHECK = new ConnectionParameter("LCHECK", 33);
		public static readonly ConnectionParameter TRACE = new ConnectionParameter("TRACE", 34);
		public static readonly ConnectionParameter CPIC_TRACE = new ConnectionParameter("CPIC_TRACE", 35);
		public static readonly ConnectionParameter POOL_CAPACITY = new ConnectionParameter("POOL_CAPACITY", 36);
		public static readonly ConnectionParameter PEAK_LIMIT = new ConnectionParameter("PEAK_LIMIT", 37);
		public static readonly ConnectionParameter EXPIRATION_TIME = new ConnectionParameter("EXPIRATION_TIME", 38);
		public static readonly ConnectionParameter EXPIRATION_PERIOD = new ConnectionParameter("EXPIRATION_PERIOD", 39);
		public static readonly ConnectionParameter MAX_GET_TIME = new ConnectionParameter("MAX_GET_TIME", 40);
		public static readonly ConnectionParameter DO_VALIDATE_AFTER_CREATION = new ConnectionParameter("DO_VALIDATE_AFTER_CREATION", 41);
		public static readonly ConnectionParameter REPOSITORY_DESTINATION = new ConnectionParameter("REPOSITORY_DESTINATION", 42);
		public static readonly ConnectionParameter REPOSITORY_USER = new ConnectionParameter("REPOSITORY_USER", 43);
		public static readonly ConnectionParameter REPOSITORY_PASSWORD = new ConnectionParameter("REPOSITORY_PASSWORD", 44);
		public static readonly ConnectionParameter REPOSITORY_SNC = new ConnectionParameter("REPOSITORY_SNC", 45);
		public static readonly ConnectionParameter JCO_SERVER_PROG_ID = new ConnectionParameter("JCO_SERVER_PROG_ID", 46);
		public static readonly ConnectionParameter JCO_SERVER_CONNECTION_COUNT = new ConnectionParameter("JCO_SERVER_CONNECTION_COUNT", 47);
		public static readonly ConnectionParameter TENANT = new ConnectionParameter("TENANT", 48);
		public static readonly ConnectionParameter SCHEMA_NAME = new ConnectionParameter("SCHEMA_NAME", 49);
		public static readonly ConnectionParameter SYSTEM_TYPE = new ConnectionParameter("SYSTEM_TYPE", 50);
		public static readonly ConnectionParameter FILE_PATH = new ConnectionParameter("FILE_PATH", 51);
		/// <summary>
		/// WORKSPACE_ID, with ordinal 52, is the last constant, so the enum has 53 members.
		/// </summary>
		public static readonly ConnectionParameter WORKSPACE_ID = new ConnectionParameter("WORKSPACE_ID", 52);

		/// <summary>
		/// This is declared after all constants because static initializers run in text order.
		/// Placed earlier, the array would be filled with null references.
		/// </summary>
		private static readonly ConnectionParameter[] enumValues = new ConnectionParameter[] {CONNECTION_TYPE, POLY_PROPERTIES, HTTP_CONNECTION, PROPERTY_SAC_OBJECT_SERVICES_METHOD, SERVER, PORT, CLIENT, USER_NAME, ALIAS_USER, PASSWORD, LANGUAGE, FALLBACK_LANGUAGES, MYSAPSSO2, GETSSO2, X509CERT, BOE_SESSION_TICKET, AUTH_TYPE, APPLICATION_SERVER, SYSTEM_NUMBER, MESSAGE_SERVER, MESSAGE_SERVER_PORT, R3NAME, SERVER_GROUP, GATEWAY_HOST, GATEWAY_PORT, SAP_ROUTER, SAP_ROUTER_EXTERNAL, SNC_MODE, SNC_PARTNERNAME, SNC_QOP, SNC_MYNAME, SNC_LIBRARY, CODEPAGE, LCHECK, TRACE, CPIC_TRACE, POOL_CAPACITY, PEAK_LIMIT, EXPIRATION_TIME, EXPIRATION_PERIOD, MAX_GET_TIME, DO_VALIDATE_AFTER_CREATION, REPOSITORY_DESTINATION, REPOSITORY_USER, REPOSITORY_PASSWORD, REPOSITORY_SNC, JCO_SERVER_PROG_ID, JCO_SERVER_CONNECTION_COUNT, TENANT, SCHEMA_NAME, SYSTEM_TYPE, FILE_PATH, WORKSPACE_ID};

		/// <summary>
		/// The constructor is private, so the static fields above are the only instances. Name and
		/// ordinal go to the java.lang.Enum base, which name() and ordinal() read.
		/// </summary>
		private ConnectionParameter(string name, int ordinal) : base(name, ordinal)
		{
		}

		public static ConnectionParameter[] values()
		{
			// Returns a copy, so a caller that changes or sorts the result cannot alter the shared
			// array that valueOf searches.
			return (ConnectionParameter[])enumValues.Clone();
		}

		public static ConnectionParameter valueOf(string name)
		{
			// A linear search that compares names by value and with case, so "SERVER" gives SERVER
			// while "server" or null reaches the throw.
			foreach (ConnectionParameter parameter in enumValues)
			{
				if (parameter.name() == name)
				{
					return parameter;
				}
			}
			// An unknown name throws instead of returning null, with the name as the exception
			// message.
			throw new global::java.lang.IllegalArgumentException(name);
		}

		/// <summary>
		/// The key under which the parameter stands in the system's properties.
		/// </summary>
		public string getName()
		{
			// The key is exactly the constant's name, so SNC_MODE reads the property "SNC_MODE".
			return name();
		}

		/// <summary>
		/// The parameter as text, or null when it is not set or is no text.
		/// </summary>
		public string getValue(global::java.util.Properties parameters)
		{
			// A null property set gives null before any lookup is made.
			return parameters == null ? null : parameters.getProperty(getName());
		}

		public object getValueObject(global::java.util.Properties parameters)
		{
			// Unlike getValue, this returns the stored object whatever its type, so a non-text
			// value set under the key comes back here. A null property set or an absent key gives
			// null.
			return parameters == null ? null : parameters.get(getName());
		}

		/// <summary>
		/// The parameter as text; a parameter that is not set gives the empty text.
		/// </summary>
		public string getValueNotNull(global::java.util.Properties parameters)
		{
			// Builds on getValue, so a null property set and a non-text value also give the empty
			// text.
			string value = getValue(parameters);
			return value == null ? "" : value;
		}

		public bool getBooleanValue(global::java.util.Properties parameters, bool defaultValue)
		{
			string value = getValue(parameters);
			// The default is used only when getValue gives null. Any text that is present goes to
			// Boolean.parseBoolean, which gives true only for "true" in any case, so "TRUE" gives
			// true while "yes" or "1" gives false, not the default.
			return value == null ? defaultValue : global::java.lang.Boolean.parseBoolean(value);
		}
	}
}
