/*
 * Combines several INA request JSON objects into one batch request, putting each request into a
 * Batch array and lifting one ClientInfo object to the top level. The type is a Java-style enum
 * with a single constant, created by the static constructor together with the array that values
 * copies and valueOf searches by name. The object-typed newJson lets callers that know only the
 * template interface pass the request list without its element type.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.batch
{
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16433)]
    [global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/batch/InaBatchReque" +
        "st;>;Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqTemplateObject<Ljava/util" +
        "/List<+Lcom/sap/ip/bi/bics/json/api/IJsonObject;>;>;")]
    [global::IKVM.Attributes.ImplementsAttribute(new global::System.String[] {
        "dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateObject"
    })]
    public sealed class InaBatchRequest : global::java.lang.Enum, global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateObject, global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplate, global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateBase
    {
        // The only instance, created once by the static constructor and returned by INSTANCE.
        internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.batch.InaBatchRequest instanceValue;
        
        // Backing array for values; it is never handed out directly.
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4122)]
        private static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.batch.InaBatchRequest[] enumValues;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void hqv()
        {
        }
        
        public static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.batch.InaBatchRequest INSTANCE
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16409)]
            get
            {
                return instanceValue;
            }
        }
        
        // Builds an object with a Batch array and an optional ClientInfo from the requests, in
        // list order. Example: A with ClientInfo x, B with ClientInfo y and C without one give
        // Batch [A, B, C], with ClientInfo removed from A and B, and top-level ClientInfo x. An
        // empty list gives an object holding only an empty Batch array.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 159, 134, 102, 141, 98, 121, 113, 119, 141, 
            141, 233, 57, 232, 74, 102, 173
        })]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/json/api/IJsonObject;>;)Lcom/sap/ip/bi/bics/json" +
            "/api/IJsonObject;")]
        public global::dramevel.ip.bi.bics.json.api.IJsonObject newJson(global::java.util.List requests)
        {
            global::dramevel.ip.bi.bics.json.api.IJsonObject jsonObject = global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.newJsonObject();
            global::dramevel.ip.bi.bics.json.api.IJsonArray jsonArray = global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.newJsonArray();
            jsonObject.put("Batch", (object)jsonArray);
            // Holds the first ClientInfo found; stays null when no request carries a non-null one.
            global::dramevel.ip.bi.bics.json.api.IJsonObject jsonObject2 = (global::dramevel.ip.bi.bics.json.api.IJsonObject)null;
            global::java.util.Iterator iterator = requests.iterator();
            while (iterator.hasNext())
            {
                global::dramevel.ip.bi.bics.json.api.IJsonObject jsonObject3 = (global::dramevel.ip.bi.bics.json.api.IJsonObject)(object)iterator.next();
                if (jsonObject3.has("ClientInfo"))
                {
                    // Only the first non-null ClientInfo is kept; later ones are discarded.
                    if (jsonObject2 == null && jsonObject3.getJSONObject("ClientInfo") != null)
                    {
                        jsonObject2 = jsonObject3.getJSONObject("ClientInfo");
                    }
                    // The key is removed from the caller's request object itself, for every
                    // request that has it, so requests leave this method changed.
                    jsonObject3.remove("ClientInfo");
                }
                jsonArray.put(jsonObject3);
            }
            // Without any ClientInfo, the key is left out of the batch object rather than written
            // as null.
            if (jsonObject2 != null)
            {
                jsonObject.put("ClientInfo", (object)jsonObject2);
            }
            return jsonObject;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(12)]
        private InaBatchRequest(global::System.String name, int ordinal)
            : base(name, ordinal)
        {
            global::System.GC.KeepAlive((global::System.Object)this);
        }
        
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 155, 48
        })]
        static InaBatchRequest()
        {
            // Ordinal 0 with the name INSTANCE, matching the __Enum member below.
            instanceValue = new global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.batch.InaBatchRequest("INSTANCE", 0);
            enumValues = new global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.batch.InaBatchRequest[] {
                INSTANCE
            };
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        public static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.batch.InaBatchRequest[] values()
        {
            // Returns a fresh copy so callers cannot change the shared array.
            global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.batch.InaBatchRequest[] source = enumValues;
            global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.batch.InaBatchRequest[] requestArray = new global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.batch.InaBatchRequest[source.Length];
            global::java.lang.System2.arraycopy((object)source, 0, (object)requestArray, 0, source.Length);
            return requestArray;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        public static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.batch.InaBatchRequest valueOf(global::System.String s)
        {
            // Looks the name up among the enum constants; only INSTANCE matches, and any other
            // name makes Enum.valueOf throw.
            return (global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.batch.InaBatchRequest)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.batch.InaBatchRequest).TypeHandle), s);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        public object newJson(object o)
        {
            // The argument must be a java.util.List; anything else fails the cast.
            return (object)newJson((global::java.util.List)o);
        }
        
        [global::System.Serializable]
        [global::IKVM.Attributes.HideFromJava]
        public enum __Enum : int
        {
            INSTANCE = 0,
        }
    }
}
