/*
 * Converts connection settings keyed by the base connection parameters into a Properties set keyed
 * by poly connection property names. Each of the nineteen enum constants pairs one
 * ConnectionParameter with the PolyConnectionProperty of the same constant name. from walks every
 * constant in ordinal order, reads its value through the ConnectionParameter and writes it under
 * the PolyConnectionProperty's name. The static constructor creates the constants and fills the
 * array that values() clones, so the order of that array decides the order of the walk. Parameters
 * without a value are skipped rather than written as empty.
 */
#pragma warning disable 109, 628, 1591, 2002, 1587

namespace dramevel.ip.bi.bics.poly.provider.type
{
    /// <summary>
    /// Adding a constant needs five matching edits: a member in __Enum, a backing field, a public
    /// property, a construction line in the static constructor, and a slot in enumValues whose
    /// index equals the new ordinal.
    /// </summary>
    [global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/type/MokuConnectionParameter;>;")]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Public)]
    public sealed class MokuConnectionParameter : global::java.lang.Enum
    {
        
        /// <summary>
        /// Both mapping values must be non-null, because from dereferences each of them without a
        /// check.
        /// </summary>
        private MokuConnectionParameter(string name, int ordinal, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter bicsParameter, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty polyProperty) : 
                base(name, ordinal)
        {
            #line 51
            this.bicsParameter = bicsParameter;
            #line 52
            this.polyProperty = polyProperty;
        }
        
        /// <summary>
        /// Returns a copy of enumValues, so callers that reorder or overwrite entries do not
        /// disturb the array that from and later calls depend on. With nineteen constants, each
        /// call allocates a new array of length 19.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        public static MokuConnectionParameter[] values()
        {
            #line 1
            MokuConnectionParameter[] values = MokuConnectionParameter.enumValues;
            #line 1
            return (MokuConnectionParameter[])values.Clone();
        }
        
        /// <summary>
        /// Resolves a constant by its exact name, such as "SERVER", through java.lang.Enum.valueOf.
        /// An unknown name throws IllegalArgumentException and a null name throws
        /// NullPointerException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        public static MokuConnectionParameter valueOf(string name)
        {
            #line 1
            return (MokuConnectionParameter) global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuConnectionParameter).TypeHandle), name);
        }
    
        /// <summary>
        /// For each constant in ordinal order, prefers the string value, falls back to the object
        /// value only when the string is null, and writes nothing when both are null. Example: if
        /// bicsParameters yields only a string for SERVER, the result holds one entry under
        /// PolyConnectionProperty.SERVER.name() and no key for PORT or any other constant. An input
        /// with no values gives an empty result, never null.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 182, 102, 117, 111, 103, 117, 101, 111, 103, 
            245, 57, 232, 75})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::java.util.Properties from(global::java.util.Properties bicsParameters)
        {
            #line 80
            // A fresh object, so the input is never used as the output and entries are only ever
            // added to this one.
            global::java.util.Properties result = new global::java.util.Properties();
            #line 81
            // values() returns a copy, so this loop works on its own array, from CONNECTION_TYPE
            // at index 0 to WORKSPACE_ID at index 18.
            MokuConnectionParameter[] allParameters = MokuConnectionParameter.values();
            #line 81
            for (int i = 0; i < allParameters.Length; i++)
            {
                #line 81
                MokuConnectionParameter parameter = allParameters[i];
                {
                    #line 82
                    // The string lookup runs first for every constant. getValueObject is consulted
                    // only when this returns null.
                    string stringParam = parameter.bicsParameter.getValue(bicsParameters);
                    #line 84
                    if (stringParam != null)
                    {
                        #line 85
                        // setProperty stores a string, so the entry can be read with getProperty.
                        // The key is polyProperty.name(), not the name of the base parameter.
                        result.setProperty(parameter.polyProperty.name(), stringParam);
                    }
                    else
                    {
                        #line 88
                        // Reached only when the string lookup gave null. Any object found here is
                        // stored in the result unchanged.
                        object objectParam = parameter.bicsParameter.getValueObject(bicsParameters);
                        #line 90
                        if (objectParam != null)
                        {
                            #line 91
                            // put accepts any object. If the value is not a String,
                            // Properties.getProperty on the result returns null for that key, so
                            // readers need get for such entries.
                            result.put(parameter.polyProperty.name(), objectParam);
                        }
                    }
                }
            }
            #line 95
            // The result has at most nineteen entries, one per constant that has a value. Both
            // setProperty and put replace existing keys, so two constants sharing a poly name
            // would leave only the value of the one with the higher ordinal.
            return result;
        }
        
        /// <summary>
        /// Builds the nineteen constants, each with the ordinal from the matching __Enum member and
        /// the same-named ConnectionParameter and PolyConnectionProperty, and then lists them in
        /// enumValues. Every constant must be built before the array line, because the array
        /// captures the field values at that moment. A field that is still null would put null into
        /// values() and make from fail.
        /// </summary>
        static MokuConnectionParameter()
        {
            #line 11
            connectionType = new MokuConnectionParameter("CONNECTION_TYPE", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.CONNECTION_TYPE, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.CONNECTION_TYPE, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.CONNECTION_TYPE);
            #line 14
            polyProperties = new MokuConnectionParameter("POLY_PROPERTIES", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.POLY_PROPERTIES, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.POLY_PROPERTIES, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.POLY_PROPERTIES);
            #line 17
            httpConnection = new MokuConnectionParameter("HTTP_CONNECTION", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.HTTP_CONNECTION, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.HTTP_CONNECTION, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.HTTP_CONNECTION);
            #line 20
            propertySacObjectServicesMethod = new MokuConnectionParameter("PROPERTY_SAC_OBJECT_SERVICES_METHOD", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.PROPERTY_SAC_OBJECT_SERVICES_METHOD, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.PROPERTY_SAC_OBJECT_SERVICES_METHOD, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.PROPERTY_SAC_OBJECT_SERVICES_METHOD);
            #line 23
            server = new MokuConnectionParameter("SERVER", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.SERVER, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.SERVER, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.SERVER);
            #line 26
            port = new MokuConnectionParameter("PORT", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.PORT, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.PORT, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.PORT);
            #line 29
            client = new MokuConnectionParameter("CLIENT", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.CLIENT, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.CLIENT, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.CLIENT);
            #line 32
            userName = new MokuConnectionParameter("USER_NAME", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.USER_NAME, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.USER_NAME, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.USER_NAME);
            #line 35
            password = new MokuConnectionParameter("PASSWORD", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.PASSWORD, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.PASSWORD, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.PASSWORD);
            #line 38
            language = new MokuConnectionParameter("LANGUAGE", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.LANGUAGE, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.LANGUAGE, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.LANGUAGE);
            #line 41
            mySapSso2 = new MokuConnectionParameter("MYSAPSSO2", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.MYSAPSSO2, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.MYSAPSSO2, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.MYSAPSSO2);
            #line 44
            boeSessionTicket = new MokuConnectionParameter("BOE_SESSION_TICKET", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.BOE_SESSION_TICKET, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.BOE_SESSION_TICKET, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.BOE_SESSION_TICKET);
            #line 47
            gatewayHost = new MokuConnectionParameter("GATEWAY_HOST", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.GATEWAY_HOST, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.GATEWAY_HOST, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.GATEWAY_HOST);
            #line 50
            gatewayPort = new MokuConnectionParameter("GATEWAY_PORT", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.GATEWAY_PORT, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.GATEWAY_PORT, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.GATEWAY_PORT);
            #line 53
            tenant = new MokuConnectionParameter("TENANT", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.TENANT, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.TENANT, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.TENANT);
            #line 56
            schemaName = new MokuConnectionParameter("SCHEMA_NAME", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.SCHEMA_NAME, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.SCHEMA_NAME, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.SCHEMA_NAME);
            #line 59
            systemType = new MokuConnectionParameter("SYSTEM_TYPE", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.SYSTEM_TYPE, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.SYSTEM_TYPE, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.SYSTEM_TYPE);
            #line 62
            filePath = new MokuConnectionParameter("FILE_PATH", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.FILE_PATH, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.FILE_PATH, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.FILE_PATH);
            #line 65
            workspaceId = new MokuConnectionParameter("WORKSPACE_ID", (int)dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter.__Enum.WORKSPACE_ID, global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.WORKSPACE_ID, global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.WORKSPACE_ID);
            #line 10
            enumValues = new MokuConnectionParameter[] {connectionType, polyProperties, httpConnection, propertySacObjectServicesMethod, server, port, client, userName, password, language, mySapSso2, boeSessionTicket, gatewayHost, gatewayPort, tenant, schemaName, systemType, filePath, workspaceId};
        }
        
        /// <summary>
        /// Backing field for CONNECTION_TYPE, assigned once in the static constructor and read
        /// through the property. Its ordinal is 0 and it sits at index 0 of enumValues, so from
        /// handles it first, mapping ConnectionParameter.CONNECTION_TYPE to
        /// PolyConnectionProperty.CONNECTION_TYPE.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter connectionType;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter CONNECTION_TYPE
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return connectionType;
            }
        }
        
        /// <summary>
        /// Ordinal 1, so from handles it second. Its value comes from
        /// ConnectionParameter.POLY_PROPERTIES and is written under
        /// PolyConnectionProperty.POLY_PROPERTIES.name().
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter polyProperties;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter POLY_PROPERTIES
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return polyProperties;
            }
        }
        
        /// <summary>
        /// Ordinal 2 and index 2 of enumValues. It carries ConnectionParameter.HTTP_CONNECTION over
        /// to PolyConnectionProperty.HTTP_CONNECTION, and an object value is stored here as it is
        /// when no string exists.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter httpConnection;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter HTTP_CONNECTION
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return httpConnection;
            }
        }
        
        /// <summary>
        /// Ordinal 3, handled fourth by from. It pairs
        /// ConnectionParameter.PROPERTY_SAC_OBJECT_SERVICES_METHOD with the same-named
        /// PolyConnectionProperty.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter propertySacObjectServicesMethod;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter PROPERTY_SAC_OBJECT_SERVICES_METHOD
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return propertySacObjectServicesMethod;
            }
        }
        
        /// <summary>
        /// Ordinal 4, handled fifth. It maps ConnectionParameter.SERVER to
        /// PolyConnectionProperty.SERVER and is the entry used in the example on from.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter server;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter SERVER
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return server;
            }
        }
        
        /// <summary>
        /// Ordinal 5, handled sixth, right after SERVER. It maps ConnectionParameter.PORT to
        /// PolyConnectionProperty.PORT and is left out of the result when neither lookup finds a
        /// value.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter port;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter PORT
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return port;
            }
        }
        
        /// <summary>
        /// Ordinal 6, handled seventh. It maps ConnectionParameter.CLIENT to
        /// PolyConnectionProperty.CLIENT.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter client;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter CLIENT
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return client;
            }
        }
        
        /// <summary>
        /// Ordinal 7, handled eighth. It maps ConnectionParameter.USER_NAME to
        /// PolyConnectionProperty.USER_NAME.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter userName;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter USER_NAME
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return userName;
            }
        }
        
        /// <summary>
        /// Ordinal 8, handled ninth, directly after USER_NAME. It maps ConnectionParameter.PASSWORD
        /// to PolyConnectionProperty.PASSWORD and copies whatever value the input holds.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter password;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter PASSWORD
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return password;
            }
        }
        
        /// <summary>
        /// Ordinal 9, handled tenth. It maps ConnectionParameter.LANGUAGE to
        /// PolyConnectionProperty.LANGUAGE.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter language;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter LANGUAGE
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return language;
            }
        }
        
        /// <summary>
        /// Ordinal 10, handled eleventh. It maps ConnectionParameter.MYSAPSSO2 to
        /// PolyConnectionProperty.MYSAPSSO2, using the string value if present and otherwise the
        /// object value.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter mySapSso2;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter MYSAPSSO2
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return mySapSso2;
            }
        }
        
        /// <summary>
        /// Ordinal 11, handled twelfth. It maps ConnectionParameter.BOE_SESSION_TICKET to
        /// PolyConnectionProperty.BOE_SESSION_TICKET.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter boeSessionTicket;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter BOE_SESSION_TICKET
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return boeSessionTicket;
            }
        }
        
        /// <summary>
        /// Ordinal 12, handled thirteenth. It maps ConnectionParameter.GATEWAY_HOST to
        /// PolyConnectionProperty.GATEWAY_HOST.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter gatewayHost;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter GATEWAY_HOST
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return gatewayHost;
            }
        }
        
        /// <summary>
        /// Ordinal 13, handled fourteenth, directly after GATEWAY_HOST. It maps
        /// ConnectionParameter.GATEWAY_PORT to PolyConnectionProperty.GATEWAY_PORT.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter gatewayPort;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter GATEWAY_PORT
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return gatewayPort;
            }
        }
        
        /// <summary>
        /// Ordinal 14, handled fifteenth. It maps ConnectionParameter.TENANT to
        /// PolyConnectionProperty.TENANT.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter tenant;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter TENANT
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return tenant;
            }
        }
        
        /// <summary>
        /// Ordinal 15, handled sixteenth. It maps ConnectionParameter.SCHEMA_NAME to
        /// PolyConnectionProperty.SCHEMA_NAME.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter schemaName;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter SCHEMA_NAME
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return schemaName;
            }
        }
        
        /// <summary>
        /// Ordinal 16, handled seventeenth. It maps ConnectionParameter.SYSTEM_TYPE to
        /// PolyConnectionProperty.SYSTEM_TYPE.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter systemType;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter SYSTEM_TYPE
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return systemType;
            }
        }
        
        /// <summary>
        /// Ordinal 17, handled eighteenth. It maps ConnectionParameter.FILE_PATH to
        /// PolyConnectionProperty.FILE_PATH.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter filePath;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter FILE_PATH
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return filePath;
            }
        }
        
        /// <summary>
        /// Ordinal 18 and the last index of enumValues, so from handles it last. It maps
        /// ConnectionParameter.WORKSPACE_ID to PolyConnectionProperty.WORKSPACE_ID.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter workspaceId;
        
        public static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter WORKSPACE_ID
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return workspaceId;
            }
        }
        
        /// <summary>
        /// Holds every constant in ordinal order, indexes 0 to 18. values() clones it and from
        /// iterates that clone, so its order is the conversion order.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::dramevel.ip.bi.bics.poly.provider.type.MokuConnectionParameter[] enumValues;
        
        /// <summary>
        /// Source of each constant's value: from calls getValue on it with the incoming properties
        /// and, if that returns null, getValueObject.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::dramevel.ip.bi.@base.service.connection.ConnectionParameter bicsParameter;
        
        /// <summary>
        /// Target of each constant's value. Only its name() is used, as the key in the result of
        /// from.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty polyProperty;
        
        /// <summary>
        /// Ordinal numbers passed to the static constructor. Each number must equal the constant's
        /// index in enumValues, from 0 for CONNECTION_TYPE to 18 for WORKSPACE_ID.
        /// </summary>
        [global::System.Serializable]
        [global::IKVM.Attributes.HideFromJava]
        public enum __Enum
        {
            CONNECTION_TYPE = 0,
            
            POLY_PROPERTIES = 1,
            
            HTTP_CONNECTION = 2,
            
            PROPERTY_SAC_OBJECT_SERVICES_METHOD = 3,
            
            SERVER = 4,
            
            PORT = 5,
            
            CLIENT = 6,
            
            USER_NAME = 7,
            
            PASSWORD = 8,
            
            LANGUAGE = 9,
            
            MYSAPSSO2 = 10,
            
            BOE_SESSION_TICKET = 11,
            
            GATEWAY_HOST = 12,
            
            GATEWAY_PORT = 13,
            
            TENANT = 14,
            
            SCHEMA_NAME = 15,
            
            SYSTEM_TYPE = 16,
            
            FILE_PATH = 17,
            
            WORKSPACE_ID = 18,
        }
    }
}

#pragma warning restore 109, 628, 1591, 2002, 1587
