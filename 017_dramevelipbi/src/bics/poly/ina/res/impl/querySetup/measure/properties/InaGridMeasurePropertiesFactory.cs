/*
 * Turns a grid response into measure properties keyed by member name, using a single-constant enum
 * as a singleton factory. newMeasureProperties finds the row axis through InaRowsAxisFactory and
 * builds one list per property type from that axis's tuples. It then walks the rows, reading every
 * list at the same row index to assemble one InaMeasurePropertiesBoc per row. values and valueOf
 * follow the usual enum pattern over the one constant.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using dramevel.ip.bi.bics.json.api;
    using dramevel.ip.bi.bics.poly.ina.res.api;
    using dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding;
    using dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type;

    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/querySetup/measure/properties/InaGridMeasurePropertiesFactory;>;")]
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    public sealed class InaGridMeasurePropertiesFactory : java.lang.Enum {
        /// <summary>
        /// Backs the INSTANCE property and is assigned in the static constructor.
        /// </summary>
        internal static InaGridMeasurePropertiesFactory instance;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static InaGridMeasurePropertiesFactory[] valuesArray;

        [LineNumberTable(new byte[] { 159, 159, 48 })]
        static InaGridMeasurePropertiesFactory() {
            // Creates the only constant, named INSTANCE with ordinal 0. It must exist before
            // valuesArray is filled on the next line.
            instance = new InaGridMeasurePropertiesFactory("INSTANCE", 0);
            valuesArray = new InaGridMeasurePropertiesFactory[] { INSTANCE };
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(16)]
        private InaGridMeasurePropertiesFactory(string str, int num) : 
                base(str, num) {
            GC.KeepAlive(this);
        }

        public static InaGridMeasurePropertiesFactory INSTANCE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get {
                return instance;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(37)]
        private IHanaList newHanaList(IJsonArray hanaList, int numberOfElements, InaMeasurePropertyType propertyType) {
            return HanaListFactory.INSTANCE.newHanaList(hanaList.getJSONObject(propertyType.ordinal()).getJSONObject("TupleElementIds"), numberOfElements);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 162, 108, 108, 108, 103, 111, 111, 111, 111, 143, 104, 63, 42, 171 })]
        public IInaMeasurePropertiesCollection newMeasureProperties(IJsonObject response) {
            IJsonObject rowAxis = InaRowsAxisFactory.INSTANCE.newRowAxis(response);
            IJsonArray tuples = rowAxis.getJSONArray("Tuples");
            // TupleCount serves as the map capacity, the length of each list and the loop bound. A
            // count of 0 skips the loop and returns an empty collection.
            int rows = rowAxis.getInt("TupleCount");
            java.util.HashMap properties = new java.util.HashMap(rows);
            IHanaList memberNames = newHanaList(tuples, rows, InaMeasurePropertyType.MEMBER_NAME);
            IHanaList semanticTypes = newHanaList(tuples, rows, InaMeasurePropertyType.SEMANTIC_TYPE);
            // The numeric shift read here becomes the precision after it is negated below.
            IHanaList measurePrecision = newHanaList(tuples, rows, InaMeasurePropertyType.NUMERIC_SHIFT);
            IHanaList measureScale = newHanaList(tuples, rows, InaMeasurePropertyType.FRAC_DIGITS);
            IHanaList dimensionType = newHanaList(tuples, rows, InaMeasurePropertyType.DIMENSION_NAME);
            // A shift of -2 becomes a precision of 2 through the multiplication by -1. The
            // dimension int is mapped by InaDimensionType.of. Rows with the same member name
            // overwrite each other in the map, so the collection can hold fewer entries than
            // TupleCount.
            for (int rowNr = 0; rowNr < rows; rowNr++) {
                properties.put(memberNames.getString(rowNr), new InaMeasurePropertiesBoc(semanticTypes.getString(rowNr), measurePrecision.getInt(rowNr) * (-1), measureScale.getInt(rowNr), InaDimensionType.of(dimensionType.getInt(rowNr)), memberNames.getString(rowNr)));
            }
            return new InaMeasurePropertiesCollection(properties);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public static InaGridMeasurePropertiesFactory[] values() {
            // Returns a fresh copy so that callers cannot change the shared valuesArray.
            int length = valuesArray.Length;
            InaGridMeasurePropertiesFactory[] copy = new InaGridMeasurePropertiesFactory[length];
            java.lang.System2.arraycopy(valuesArray, 0, copy, 0, length);
            return copy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public static InaGridMeasurePropertiesFactory valueOf(string s) {
            // Looks the constant up by name through Java's Enum.valueOf, which throws
            // IllegalArgumentException for any name other than INSTANCE.
            return (InaGridMeasurePropertiesFactory)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaGridMeasurePropertiesFactory).TypeHandle), s);
        }
    }
}
