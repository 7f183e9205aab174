using System;

namespace dramevel.ip.bi.bics.poly.impl.bw.jsonFactory
{

#if (!COMPACT_FRAMEWORK)
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
[IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/jsonFactory/BwJsonFactoryVariable;>;")]
#endif
public sealed class BwJsonFactoryVariable : java.lang.Enum
{
 internal static dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryVariable instance;

 
#if (!COMPACT_FRAMEWORK)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
#endif
public static void ensureInitialized()
{
}

#if (!COMPACT_FRAMEWORK)
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
#endif
private static dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryVariable[] valuesArray;


#if (!COMPACT_FRAMEWORK)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
    [IKVM.Attributes.LineNumberTableAttribute((ushort) 20)]
    private BwJsonFactoryVariable(string name, int ordinal) 
      : base(name, ordinal)
    {

        System.GC.KeepAlive(this);
      
    }

    public static dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryVariable INSTANCE {
    #if (!COMPACT_FRAMEWORK)
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
        [IKVM.Attributes.HideFromJavaAttribute()]
    #endif
        get {
            return dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryVariable.instance;
        }
    }


#if (!COMPACT_FRAMEWORK)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
[IKVM.Attributes.LineNumberTableAttribute((ushort) 43)]
protected internal dramevel.ip.bi.bics.poly.ina.req.api.IInaRequestFactory getFactory() 
{
    return dramevel.ip.bi.bics.poly.ina.req.impl.service.InaRequestService.INSTANCE.getFactory();
}

[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 163, 48 })]
static BwJsonFactoryVariable()
{
    instance = new dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryVariable("INSTANCE", 0);
    valuesArray = new dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryVariable[] { INSTANCE };
}

#if (!COMPACT_FRAMEWORK)
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 166, 117, 124, 103, 155, 109, 147, 103, 114, 111, 112, 151 })]
[IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyResultSetRequest;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lcom/sap/ip/bi/bics/json/api/IJsonObject;")]
#endif
public dramevel.ip.bi.bics.json.api.IJsonObject newJson(dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest request, java.util.Set capabilities, dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability inaCapability, dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo clientInfo)
  {
    dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest irq = this.getFactory().newResultSetRequest(global::java.util.Collections.emptySet(), request, inaCapability, clientInfo);
    dramevel.ip.bi.bics.json.api.IJsonObject analyticsJson = dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryBase.INSTANCE.newScaffold("Analytics", request.getQueryComposition().getPrimaryQuery(), capabilities);
    dramevel.ip.bi.bics.json.api.IJsonObject irqJson = irq.newJson();
    dramevel.ip.bi.bics.json.api.IJsonObject irqAnalytics = irqJson.getJSONObject("Analytics").getJSONObject(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDefinition.getInstance().getJsonName());
    dramevel.ip.bi.bics.json.api.IJsonObject jsonAnalytics = analyticsJson.getJSONObject("Analytics");
    jsonAnalytics.put(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDefinition.getInstance().getJsonName(), irqAnalytics);
    dramevel.ip.bi.bics.json.api.IJsonObject processingDirectives = global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.newJsonObject();
    processingDirectives.put("ProcessingStep", "VariableSubmit");
    jsonAnalytics.put("ProcessingDirectives", processingDirectives);
    if (irqJson.has("ClientInfo"))
      analyticsJson.put("ClientInfo", irqJson.getJSONObject("ClientInfo"));
    return analyticsJson;
  }
#if (!COMPACT_FRAMEWORK)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
[IKVM.Attributes.LineNumberTableAttribute((ushort) 1)]
public static dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryVariable[] values() 
{
    dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryVariable[] source = global::dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryVariable.valuesArray;
    dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryVariable[] copy = new dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryVariable[source.Length];
    java.lang.System2.arraycopy((object) source, 0, (object) copy, 0, source.Length);
    return copy;
}

#if (!COMPACT_FRAMEWORK)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
[IKVM.Attributes.LineNumberTableAttribute((ushort) 1)]
public static dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryVariable valueOf(string name) 
{
    var enumType = typeof(dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryVariable);
    java.lang.@Class enumClass = ikvm.runtime.Util.getClassFromTypeHandle(enumType.TypeHandle);
    java.lang.Enum value = java.lang.Enum.valueOf(enumClass, name);
    return (dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryVariable) value;
}

#if !COMPACT_FRAMEWORK
    [System.Serializable]
    [IKVM.Attributes.HideFromJavaAttribute()]
#endif
    public enum __Enum
    {
        INSTANCE = 0
    }
}
}
