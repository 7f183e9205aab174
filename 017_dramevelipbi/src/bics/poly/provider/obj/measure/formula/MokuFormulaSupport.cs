/*
 * Acts as a singleton, through the single constant INSTANCE, that converts capability lists from
 * the poly layer into BICS types and caches the results on that instance. getSupportedValueTypes
 * maps each PolyValueType through MokuValueType to a BICS ValueType and adds INTEGER when LONG is
 * present without it. getSupportedOperators maps each PolyFormulaOperatorType through
 * MokuFormulaOperatorType to a FormulaOperator. Each list is built on its first call and is then
 * returned for every later call.
 */
using System;

using ikvm.@internal;
using ikvm.runtime;

using java;
using java.lang;
using java.io;
using java.nio;
using java.util;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using dramevel.ip.bi.bics.poly.provider.type;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/formula/MokuFormulaSupport;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Enum | Modifiers.Final)]
    public sealed class MokuFormulaSupport : java.lang.Enum
    {
		[LineNumberTable(new byte[]{159, 164, 107, 103, 107, 120, 55, 168, 127, 11, 177})]
        [Signature("(Lcom/sap/ip/bi/bics/poly/api/capabilities/connectionType/IPolyCapabilitiesStaticFormula;)Ljava/util/List<Lcom/sap/ip/bi/base/application/base/ValueType;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List getSupportedValueTypes(IPolyCapabilitiesStaticFormula capabilities)
        {
            // Once the cache is filled, the capabilities argument is no longer read. Because
            // INSTANCE is the only instance, the first caller's capabilities decide the result for
            // all later callers.
            if (supportedValueTypes == null)
            {
                List polyTypes = capabilities.getSupportedValueTypes();
                supportedValueTypes = new ArrayList();
                Iterator i = polyTypes.iterator();
                while (i.hasNext())
                {
                    dramevel.ip.bi.bics.poly.api.types.PolyValueType type = (dramevel.ip.bi.bics.poly.api.types.PolyValueType) i.next();
                    // Types are added in the order the capabilities list them. If two poly types
                    // map to the same BICS type, the list holds that type twice.
                    supportedValueTypes.add((object) MokuValueType.of(type).getBicsValueType());
                }
                // Adds INTEGER where LONG is supported without it. For example, mapped types
                // [LONG, STRING] become [LONG, STRING, INTEGER], while [LONG, INTEGER] and
                // [STRING] are left as they are.
                if (supportedValueTypes.contains((object) dramevel.ip.bi.@base.application.@base.ValueType.LONG) && !supportedValueTypes.contains((object) dramevel.ip.bi.@base.application.@base.ValueType.INTEGER))
                {
                    supportedValueTypes.add((object) dramevel.ip.bi.@base.application.@base.ValueType.INTEGER);
                }
            }
            // The cached list itself is returned, not a copy, so a change made by a caller is seen
            // by every later caller.
            return supportedValueTypes;
        }
		
		[LineNumberTable(new byte[]{159, 178, 107, 107, 120, 55, 200})]
        [Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/operator/PolyFormulaOperatorType;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvFormula$FormulaOperator;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List getSupportedOperators(List polyOperators)
        {
            // Same lazy cache as for value types: polyOperators is read only on the first call,
            // and later calls return the first result whatever list they pass.
            if (supportedOperators == null)
            {
                supportedOperators = new ArrayList();
                Iterator i = polyOperators.iterator();
                while (i.hasNext())
                {
                    dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType type = (dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType) i.next();
                    // Each poly operator maps to one BICS FormulaOperator, in the order of the
                    // input list.
                    supportedOperators.add((object) MokuFormulaOperatorType.of(type).getBicsOperator());
                }
            }
            return supportedOperators;
        }
		
		[LineNumberTable((ushort)14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private MokuFormulaSupport(string name, int ordinal) : base(name, ordinal)
        {
        }
		
		[LineNumberTable(new byte[]{159, 157, 48})]
        static MokuFormulaSupport()
        {
            // INSTANCE is the only constant, with ordinal 0.
            instance = new MokuFormulaSupport("INSTANCE", 0);
            VALUES = new MokuFormulaSupport[]{instance};
        }
		
		[LineNumberTable((ushort)1)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static MokuFormulaSupport[] values()
		{
            // A clone is returned so callers cannot change the shared VALUES array.
            return (MokuFormulaSupport[]) VALUES.Clone();
        }
		
		[LineNumberTable((ushort)1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static MokuFormulaSupport valueOf(string s)
        {
            // Only "INSTANCE" resolves. Any other name makes java.lang.Enum.valueOf throw
            // IllegalArgumentException.
            return (MokuFormulaSupport) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuFormulaSupport).TypeHandle), s);
        }

        public static MokuFormulaSupport INSTANCE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
            get
            {
                return instance;
            }
        }
		
		[HideFromJava, Serializable]
		public enum __Enum : int {
			INSTANCE = 0,
		}

        internal static MokuFormulaSupport instance;
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static MokuFormulaSupport[] VALUES;
		
		/// <summary>
		/// This and supportedOperators are instance fields on the singleton. They stay null until
		/// the first call to their getter fills them.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/base/ValueType;>;")]
        private List supportedValueTypes;
		
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvFormula$FormulaOperator;>;")]
        private List supportedOperators;
    }
}
