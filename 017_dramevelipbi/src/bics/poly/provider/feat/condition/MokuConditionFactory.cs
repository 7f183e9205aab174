/*
 * Provides a single shared factory, shaped as a one-constant java.lang.Enum, that builds condition
 * objects. One overload wraps only a condition state in a placeholder that has no measure, no
 * filter and an empty drill context. The other builds a full MokuCondition from a measure, its
 * context dimensions and a filter. The static initializer creates the sole instance, and values
 * hands out a copy of the backing array.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.condition
{
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.bics.poly.api.query.member.measure;
    using dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting;
    using dramevel.ip.bi.bics.poly.api.request.resultSet.filter;
    using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list;
    using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
    using java.lang;
    using IKVM.Attributes;
    using java.util;

    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/feat/condition/MokuConditionFactory;>;")]
    public sealed class MokuConditionFactory : Enum
    {
        internal static MokuConditionFactory instance;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static MokuConditionFactory[] valueArray;

        public static MokuConditionFactory INSTANCE
        {
            [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return instance;
            }
        }

        [LineNumberTable(0x16), MethodImpl(MethodImplOptions.NoInlining)]
        public IMokuCondition newInstance(Condition.ConditionState state)
        {
            return new MokuDummyCondition(state);
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(0x12), Signature("(Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;>;Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/IPolyFilter;)Lcom/sap/ip/bi/bics/poly/provider/feat/condition/IMokuCondition;")]
        public IMokuCondition newInstance(IPolyMeasure measure, List contextDimensions, IPolyFilter filter)
        {
            return new MokuCondition(measure, contextDimensions, filter);
        }

        [LineNumberTable(13), MethodImpl(MethodImplOptions.NoInlining)]
        private MokuConditionFactory(string a, int b) : base(a, b)
        {
            System.GC.KeepAlive(this);
        }

        [LineNumberTable(new byte[] { 0x9f, 0x9d, 0x10 })]
        static MokuConditionFactory()
        {
            // The name "INSTANCE" is what valueOf matches, and ordinal 0 matches the __Enum entry.
            instance = new MokuConditionFactory("INSTANCE", 0);
            valueArray = new MokuConditionFactory[] { INSTANCE };
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1)]
        public static MokuConditionFactory[] values()
        {
            // Because the array is cloned, a caller that writes into the returned array cannot
            // change what later values calls return.
            return (MokuConditionFactory[]) valueArray.Clone();
        }

        [LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
        public static MokuConditionFactory valueOf(string s)
        {
            // Looks up by constant name, so only "INSTANCE" succeeds, and any other string fails
            // with IllegalArgumentException, as java.lang.Enum.valueOf does.
            return (MokuConditionFactory) Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuConditionFactory).TypeHandle), s);
        }

        [SourceFile("MokuConditionFactory.java"), ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.feat.condition.IMokuCondition" }), InnerClass(null, Modifiers.Private | Modifiers.Static)]
        internal sealed class MokuDummyCondition : Object, IMokuCondition, IPolyMeasureFilter
        {
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private Condition.ConditionState state;

            [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 0x9f, 0xab, 0x68, 0x67 })]
            internal MokuDummyCondition(Condition.ConditionState a)
            {
                this.state = a;
            }

            public IPolyMeasurePreExisting getMeasure()
            {
                return null;
            }

            public Condition.ConditionState getState()
            {
                return this.state;
            }

            public IPolyFilter getFilter()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(0x2d), Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;>;")]
            public List getDrillContextDimensions()
            {
                // Returns the shared immutable empty list, so callers must not try to add to it.
                return Collections.emptyList();
            }

            [HideFromJava]
            IPolyMeasure IPolyMeasureFilter.getMeasure()
            {
                return this.getMeasure();
            }
        }

        [System.Serializable, HideFromJava]
        public enum __Enum
        {
            INSTANCE=0
        }
    }
}
