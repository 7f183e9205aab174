/*
 * A single-constant enum whose newJson builds the data-source JSON object for a measure-properties
 * request, naming the structure members object and marking its type as a view.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.measureProperties
{
    [Modifiers(Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/measureProperties/InaReqMeasurePropsFactoryReqDataSource;>;")]
    sealed class InaReqMeasurePropsFactoryReqDataSource : java.lang.Enum
    {
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static InaReqMeasurePropsFactoryReqDataSource INSTANCE;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static InaReqMeasurePropsFactoryReqDataSource[] allValues;

        [LineNumberTable(7)]
        private InaReqMeasurePropsFactoryReqDataSource(string name, int ordinal) : base(name, ordinal)
        {
        }

        [LineNumberTable(new byte[] { 159, 150, 48 })]
        static InaReqMeasurePropsFactoryReqDataSource()
        {
            // The only constant, with ordinal 0, so allValues holds exactly one element.
            INSTANCE = new InaReqMeasurePropsFactoryReqDataSource("INSTANCE", 0);
            InaReqMeasurePropsFactoryReqDataSource.allValues = new InaReqMeasurePropsFactoryReqDataSource[] { INSTANCE };
        }

        [LineNumberTable(new byte[] { 159, 153, 102, 113, 113 })]
        public dramevel.ip.bi.bics.json.api.IJsonObject newJson()
        {
            // Each call builds a new object, so a caller can change or extend the returned JSON
            // without affecting other callers.
            dramevel.ip.bi.bics.json.api.IJsonObject json = dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.newJsonObject();
            json.put("ObjectName", "$$StructureMembers$$");
            json.put("Type", "View");
            return json;
        }

        [LineNumberTable(1)]
        public static InaReqMeasurePropsFactoryReqDataSource[] values()
        {
            // Cloning keeps callers from changing the shared allValues array.
            return (InaReqMeasurePropsFactoryReqDataSource[]) InaReqMeasurePropsFactoryReqDataSource.allValues.Clone();
        }

        [LineNumberTable(1)]
        public static InaReqMeasurePropsFactoryReqDataSource valueOf(string name)
        {
            // Java's Enum.valueOf throws IllegalArgumentException for any name other than
            // "INSTANCE".
            return (InaReqMeasurePropsFactoryReqDataSource)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaReqMeasurePropsFactoryReqDataSource).TypeHandle), name);
        }
    }
}
