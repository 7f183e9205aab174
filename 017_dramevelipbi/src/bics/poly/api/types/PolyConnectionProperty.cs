/*
 * Defines a fixed set of twenty named connection properties as a Java-style enum. The static
 * constructor creates each constant once with its name and ordinal, then gathers them into a
 * private array in ordinal order. The static properties hand out those shared instances, values()
 * returns a fresh copy of the array, and valueOf looks up a constant by its name. The nested
 * __Enum repeats the same names with the same numbers, so a constant's ordinal and its __Enum
 * value match.
 */
using java.lang;
using System;
using java;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.api.types
{

    [Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyConnectionProperty;>;")]
    public sealed class PolyConnectionProperty : java.lang.Enum
    {
        /// <summary>
        /// Backing fields for the public properties, each assigned exactly once in the static
        /// constructor. Their declaration order is not the ordinal order: polyProperties is
        /// declared second but gets ordinal 17.
        /// </summary>
        internal static PolyConnectionProperty connectionType;
        internal static PolyConnectionProperty polyProperties;
        internal static PolyConnectionProperty httpConnection;
        internal static PolyConnectionProperty propertySacObjectServicesMethod;
        internal static PolyConnectionProperty server;
        internal static PolyConnectionProperty port;
        internal static PolyConnectionProperty client;
        internal static PolyConnectionProperty userName;
        internal static PolyConnectionProperty password;
        internal static PolyConnectionProperty language;
        internal static PolyConnectionProperty mySapSso2;
        internal static PolyConnectionProperty boeSessionTicket;
        internal static PolyConnectionProperty gatewayHost;
        internal static PolyConnectionProperty gatewayPort;
        internal static PolyConnectionProperty tenant;
        internal static PolyConnectionProperty schemaName;
        internal static PolyConnectionProperty systemType;
        internal static PolyConnectionProperty filePath;
        internal static PolyConnectionProperty workspaceId;
        internal static PolyConnectionProperty dataArea;
        /// <summary>
        /// Holds all constants indexed by ordinal, so allValues[i].ordinal() equals i; values()
        /// copies it rather than returning it.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static PolyConnectionProperty[] allValues;

        /// <summary>
        /// Has no body of its own; calling it, like any static member access, makes the static
        /// constructor run first if it has not run yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void initializeClass()
        {

        }

        /// <summary>
        /// Each property getter returns the single shared instance built in the static constructor,
        /// so constants can be compared by reference; CONNECTION_TYPE has ordinal 0.
        /// </summary>
        public static PolyConnectionProperty CONNECTION_TYPE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return connectionType;
            }
        }

        /// <summary>
        /// Listed second here, yet its ordinal is 17, after WORKSPACE_ID.
        /// </summary>
        public static PolyConnectionProperty POLY_PROPERTIES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return polyProperties;
            }
        }

        /// <summary>
        /// HTTP_CONNECTION is the last constant, with ordinal 19.
        /// </summary>
        public static PolyConnectionProperty HTTP_CONNECTION
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return httpConnection;
            }
        }

        /// <summary>
        /// Ordinal 18; valueOf needs this long name spelled exactly.
        /// </summary>
        public static PolyConnectionProperty PROPERTY_SAC_OBJECT_SERVICES_METHOD
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return propertySacObjectServicesMethod;
            }
        }

        /// <summary>
        /// SERVER, PORT and CLIENT have ordinals 3, 4 and 2.
        /// </summary>
        public static PolyConnectionProperty SERVER
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return server;
            }
        }

        public static PolyConnectionProperty PORT
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return port;
            }
        }

        public static PolyConnectionProperty CLIENT
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return client;
            }
        }

        /// <summary>
        /// USER_NAME, PASSWORD and LANGUAGE take ordinals 5, 6 and 7.
        /// </summary>
        public static PolyConnectionProperty USER_NAME
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return userName;
            }
        }

        /// <summary>
        /// Only identifies the property; the constant holds no password value.
        /// </summary>
        public static PolyConnectionProperty PASSWORD
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return password;
            }
        }

        public static PolyConnectionProperty LANGUAGE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return language;
            }
        }

        /// <summary>
        /// Ordinal 8; the name given to the constructor is MYSAPSSO2 in capitals, so
        /// valueOf("MYSAPSSO2") finds it.
        /// </summary>
        public static PolyConnectionProperty MYSAPSSO2
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return mySapSso2;
            }
        }

        /// <summary>
        /// Ordinal 9, followed by GATEWAY_HOST at 10 and GATEWAY_PORT at 11.
        /// </summary>
        public static PolyConnectionProperty BOE_SESSION_TICKET
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return boeSessionTicket;
            }
        }

        public static PolyConnectionProperty GATEWAY_HOST
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return gatewayHost;
            }
        }
        

        public static PolyConnectionProperty GATEWAY_PORT
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return gatewayPort;
            }
        }

        /// <summary>
        /// TENANT, SCHEMA_NAME and SYSTEM_TYPE take ordinals 12, 13 and 14.
        /// </summary>
        public static PolyConnectionProperty TENANT
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return tenant;
            }
        }

        public static PolyConnectionProperty SCHEMA_NAME
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return schemaName;
            }
        }

        public static PolyConnectionProperty SYSTEM_TYPE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return systemType;
            }
        }

        /// <summary>
        /// FILE_PATH is ordinal 15 and WORKSPACE_ID, below, is 16.
        /// </summary>
        public static PolyConnectionProperty FILE_PATH
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return filePath;
            }
        }

        public static PolyConnectionProperty WORKSPACE_ID
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return workspaceId;
            }
        }

        /// <summary>
        /// Private, so the twenty static instances are the only ones; the name and ordinal go to
        /// java.lang.Enum, which serves name() and ordinal() and orders compareTo by ordinal.
        /// </summary>
        [LineNumberTable(3)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PolyConnectionProperty(string a, int b)
        : base(a, b)
        {
            // Only keeps this reachable up to this call; it changes no state.
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Declared last among the properties, but DATA_AREA has ordinal 1.
        /// </summary>
        public static PolyConnectionProperty DATA_AREA
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return dataArea;
            }
        }

        [LineNumberTable(new byte[]
        {
            159, 147, 144, 144, 144, 144, 144, 144, 144, 144,
            144, 145, 145, 145, 145, 145, 145, 145, 145, 145,
            145, 241, 24
        })]
        static PolyConnectionProperty()
        {
            // Ordinals here must run from 0 to 19 without gaps and agree with __Enum; adding a
            // constant needs a new ordinal here, a field, a getter, an __Enum member and a slot in
            // allValues.
            connectionType = new PolyConnectionProperty("CONNECTION_TYPE", 0);
            dataArea = new PolyConnectionProperty("DATA_AREA", 1);
            client = new PolyConnectionProperty("CLIENT", 2);
            server = new PolyConnectionProperty("SERVER", 3);
            port = new PolyConnectionProperty("PORT", 4);
            userName = new PolyConnectionProperty("USER_NAME", 5);
            password = new PolyConnectionProperty("PASSWORD", 6);
            language = new PolyConnectionProperty("LANGUAGE", 7);
            mySapSso2 = new PolyConnectionProperty("MYSAPSSO2", 8);
            boeSessionTicket = new PolyConnectionProperty("BOE_SESSION_TICKET", 9);
            gatewayHost = new PolyConnectionProperty("GATEWAY_HOST", 10);
            gatewayPort = new PolyConnectionProperty("GATEWAY_PORT", 11);
            tenant = new PolyConnectionProperty("TENANT", 12);
            schemaName = new PolyConnectionProperty("SCHEMA_NAME", 13);
            systemType = new PolyConnectionProperty("SYSTEM_TYPE", 14);
            filePath = new PolyConnectionProperty("FILE_PATH", 15);
            workspaceId = new PolyConnectionProperty("WORKSPACE_ID", 16);
            polyProperties = new PolyConnectionProperty("POLY_PROPERTIES", 17);
            propertySacObjectServicesMethod = new PolyConnectionProperty("PROPERTY_SAC_OBJECT_SERVICES_METHOD", 18);
            httpConnection = new PolyConnectionProperty("HTTP_CONNECTION", 19);
            // Built only after every field is set, because moving it above any assignment would
            // put a null in the array. The array order must equal the ordinal order; for example
            // DATA_AREA, ordinal 1, sits at index 1.
            allValues = new PolyConnectionProperty[20]
            {
                CONNECTION_TYPE, DATA_AREA, CLIENT, SERVER, PORT, USER_NAME,
                PASSWORD, LANGUAGE, MYSAPSSO2, BOE_SESSION_TICKET, GATEWAY_HOST,
                GATEWAY_PORT, TENANT, SCHEMA_NAME, SYSTEM_TYPE, FILE_PATH,
                WORKSPACE_ID, POLY_PROPERTIES, PROPERTY_SAC_OBJECT_SERVICES_METHOD,
                HTTP_CONNECTION
            };
        }

        /// <summary>
        /// Returns a new array on each call, so a caller that overwrites an element leaves
        /// allValues and later callers unaffected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public static PolyConnectionProperty[] values()
        {
            PolyConnectionProperty[] source;
            PolyConnectionProperty[] array;
            int sourcePos;
            PolyConnectionProperty[] result;
            int arrayCopyLength;
            source = allValues;
            array = ((source));
            sourcePos = ((0));
            // arrayCopyLength is taken from the source length, 20, so the result is exactly as
            // long as allValues.
            result = new PolyConnectionProperty[arrayCopyLength = array.Length];
            // Copies all twenty elements from index 0 of the source into index 0 of the result.
            global::java.lang.System2.arraycopy((object)source, sourcePos, (object)result, 0, arrayCopyLength);
            return (result);
        }

        /// <summary>
        /// Looks up by exact constant name, not by ordinal; an unknown name throws
        /// IllegalArgumentException and a null name throws NullPointerException.
        /// </summary>
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PolyConnectionProperty valueOf(string s)
        {
            return (PolyConnectionProperty)(object)
                java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(
                    typeof(PolyConnectionProperty).TypeHandle), s);
        }

        /// <summary>
        /// Plain .NET enum mirroring the constants; each member's value equals the ordinal of the
        /// constant with the same name.
        /// </summary>
        [HideFromJava]
        [Serializable]
        public enum __Enum: int
        {
            CONNECTION_TYPE = 0,
            DATA_AREA = 1,
            CLIENT = 2,
            SERVER = 3,
            PORT = 4,
            USER_NAME = 5,
            PASSWORD = 6,
            LANGUAGE = 7,
            MYSAPSSO2 = 8,
            BOE_SESSION_TICKET = 9,
            GATEWAY_HOST = 10,
            GATEWAY_PORT = 11,
            TENANT = 12,
            SCHEMA_NAME = 13,
            SYSTEM_TYPE = 14,
            FILE_PATH = 15,
            WORKSPACE_ID = 16,
            POLY_PROPERTIES = 17,
            PROPERTY_SAC_OBJECT_SERVICES_METHOD = 18,
            /// <summary>
            /// HTTP_CONNECTION, 19, is the last value, which matches the allValues length of 20.
            /// </summary>
            HTTP_CONNECTION = 19,
        }
    }
}
