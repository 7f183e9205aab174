/*
 * Builds the request JSON for a query against a data source. It starts from a scaffold made by the
 * base factory, stamps the data source with a type, and copies the definition section out of the
 * request's own JSON into the scaffold. It then attaches client information when some is given.
 * The enum's one constant, INSTANCE, is the only object, and it keeps no fields used during
 * building, so each result depends only on the arguments and the shared factories. newJson fixes
 * the request type to null and the type string to "Query", then delegates to newJsonInternal.
 */
#pragma warning disable 109, 628, 1591, 2002, 1587

namespace dramevel.ip.bi.bics.poly.impl.bw.jsonFactory
{
    [global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/jsonFactory/BwJsonFactoryMeasureStructure;>;")]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Public)]
    public sealed class BwJsonFactoryMeasureStructure : global::java.lang.Enum
    {
        
        private BwJsonFactoryMeasureStructure(string name, int ordinal) : 
                base(name, ordinal)
        {
        }
        
        [global::IKVM.Attributes.LineNumberTable(23)]
        [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaRequest;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/" +
            "ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaC" +
            "apability;Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly" +
            "/api/clientinfo/IPolyClientInfo;)Lcom/sap/ip/bi/bics/json/api/IJsonObject;")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::dramevel.ip.bi.bics.json.api.IJsonObject newJson(global::dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest request, global::java.util.Set capabilities, global::dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability inaCapability, global::dramevel.ip.bi.bics.poly.api.query.IPolyQueryId queryId, global::dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo clientInfo)
        {
            #line 41
            // Passes null as requestType and "Query" as cellSetType. A different type string would
            // need another entry point that calls newJsonInternal.
            return this.newJsonInternal(request, capabilities, null, "Query", inaCapability, queryId, clientInfo);
        }
        
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 170, 116, 108, 157, 127, 1, 142, 114, 103, 152})]
        [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaRequest;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/" +
            "ina/req/api/type/InaCapabilityType;>;Ljava/lang/String;Ljava/lang/String;Lcom/" +
            "sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/api/que" +
            "ry/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lcom" +
            "/sap/ip/bi/bics/json/api/IJsonObject;")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::dramevel.ip.bi.bics.json.api.IJsonObject newJsonInternal(global::dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest request, global::java.util.Set capabilities, string requestType, string cellSetType, global::dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability inaCapability, global::dramevel.ip.bi.bics.poly.api.query.IPolyQueryId queryId, global::dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo clientInfo)
        {
            #line 44
            // The scaffold is keyed "Analytics" and receives the query id, the capability set and
            // the request type, which is null when called from newJson. Every later step edits
            // this object.
            global::dramevel.ip.bi.bics.json.api.IJsonObject json = global::dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryBase.INSTANCE.newScaffold("Analytics", queryId, capabilities, requestType);
            #line 45
            global::dramevel.ip.bi.bics.json.api.IJsonObject inaDataSourceJson = json.getJSONObject("Analytics");
            #line 46
            // Finds the data source child under "Analytics" by the name the data source convention
            // supplies. The next line writes into this child, so the scaffold is expected to
            // contain it.
            global::dramevel.ip.bi.bics.json.api.IJsonObject inaDataSource = inaDataSourceJson.getJSONObject(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDataSource.getInstance().getJsonName());
            #line 47
            // When reached through newJson, this sets the data source "Type" to "Query".
            inaDataSource.put("Type", cellSetType);
            #line 49
            // Takes the definition section from the request's own JSON, found under "Analytics"
            // and then under the definition convention's name.
            global::dramevel.ip.bi.bics.json.api.IJsonObject inaCellSet = request.newJson().getJSONObject("Analytics").getJSONObject(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDefinition.getInstance().getJsonName());
            #line 50
            // The definition gets the same "Type" value as the data source, so through newJson
            // both report "Query".
            inaCellSet.put("Type", cellSetType);
            #line 52
            // Places the definition next to the data source inside the scaffold's "Analytics"
            // object, under the same convention name it was read from.
            inaDataSourceJson.put(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDefinition.getInstance().getJsonName(), inaCellSet);
            #line 54
            // Client info is optional. With null, the result simply has no "ClientInfo" entry.
            if (clientInfo != null)
            {
                #line 56
                json.put("ClientInfo", global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo.INSTANCE.newJson(clientInfo));
            }
            #line 59
            return json;
        }
        
        /// <summary>
        /// Creates the single constant with ordinal 0, taken from __Enum.INSTANCE, and records it
        /// as the only entry of the values array.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 162, 48})]
        static BwJsonFactoryMeasureStructure()
        {
            #line 23
            instance = new BwJsonFactoryMeasureStructure("INSTANCE", (int)dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryMeasureStructure.__Enum.INSTANCE);
            #line 22
            enumValues = new BwJsonFactoryMeasureStructure[] {instance};
        }
        
        /// <summary>
        /// Backing field for INSTANCE, set once by the static constructor.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryMeasureStructure instance;
        
        public static global::dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryMeasureStructure INSTANCE
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryMeasureStructure.instance;
            }
        }
        
        /// <summary>
        /// Returns a clone, so callers cannot change enumValues. Each call yields a new array of
        /// length 1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        public static BwJsonFactoryMeasureStructure[] values()
        {
            #line 1
            BwJsonFactoryMeasureStructure[] values = enumValues;
            #line 1
            return (BwJsonFactoryMeasureStructure[])values.Clone();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        public static BwJsonFactoryMeasureStructure valueOf(string name)
        {
            #line 1
            // Looks the constant up by exact name through java.lang.Enum.valueOf. "INSTANCE" is
            // the only name that matches; any other name throws IllegalArgumentException, and a
            // null name throws NullPointerException.
            return (BwJsonFactoryMeasureStructure) global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(BwJsonFactoryMeasureStructure).TypeHandle), name);
        }
    
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryMeasureStructure[] enumValues;
        
        /// <summary>
        /// Ordinals of the constants. INSTANCE is 0, which matches its position in enumValues.
        /// </summary>
        [global::System.Serializable]
        [global::IKVM.Attributes.HideFromJava]
        public enum __Enum
        {
            INSTANCE = 0,
        }
    }
}

#pragma warning restore 109, 628, 1591, 2002, 1587
