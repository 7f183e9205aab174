/*
 * Boolean member of the MokuValueType enum. It builds boolean data cells and turns numeric 0 and 1
 * into Boolean values before falling back to the base conversion.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.poly.api.types;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using java.lang;

namespace dramevel.ip.bi.bics.poly.provider.type
{
    [EnclosingMethod("dramevel.ip.bi.bics.poly.provider.type.MokuValueType", null, null)]
    [Modifiers(Modifiers.Super | Modifiers.Enum)]
    [SourceFile("MokuValueType.java")]
    [InnerClass(null, Modifiers.Enum)]
    internal sealed class MokuValueTypeBoolean : MokuValueType
    {
        [LineNumberTable(31)]
        internal MokuValueTypeBoolean(string name, int ordinal, ValueType sapValueType, PolyValueType polyValueType) 
            : base(name, ordinal, sapValueType, polyValueType, null)
        {
            System.GC.KeepAlive(this);
        }

        [LineNumberTable(34)]
        protected internal override IMokuRsDataCell newDataCell(object @object, IMokuMeasure mokuMeasure, bool scalingFactorApplied)
        {
            // The value must already be a Boolean, for example after convertIfNecessary.
            // scalingFactorApplied plays no part for booleans.
            return new MokuRsDataCellBoolean((Boolean)@object, mokuMeasure);
        }

        [LineNumberTable(new byte[] 
	        {
		        159, 181, 107, 130, 107, 108, 109, 183
	        })]
        public override object convertIfNecessary(object @object)
        {
            if (@object is Boolean)
            {
                return @object;
            }
            if (@object is Number)
            {
                // intValue truncates, so Integer 1 gives TRUE, Long 0 gives FALSE, and a Double
                // 1.7 becomes 1 and so TRUE. A value such as 2 matches neither and goes to the
                // base conversion.
                int i = ((Number)@object).intValue();
                if (i == 0 || i == 1)
                {
                    return (i != 1) ? Boolean.FALSE : Boolean.TRUE;
                }
            }
            return base.convertIfNecessary(@object);
        }

        [HideFromJava]
        static MokuValueTypeBoolean()
        {
            MokuValueType.ensureClassInitialized();
        }
    }
}
