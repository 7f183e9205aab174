/*
 * Provides a Java-style enum with the single constant INSTANCE, whose static methods turn poly
 * query objects into INA request objects. newMeasure chooses between a formula wrapper and a plain
 * measure wrapper by the runtime type of its argument. newFormula and newRestriction wrap their
 * arguments directly. The static constructor builds the one constant and the array behind values
 * and valueOf.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object {
    using dramevel.ip.bi.bics.poly.api.query.member.measure;
    using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime;
    using dramevel.ip.bi.bics.poly.api.request.resultSet;
    using dramevel.ip.bi.bics.poly.ina.req.api;
    using dramevel.ip.bi.bics.poly.ina.req.impl.api;
    using dramevel.ip.bi.bics.poly.ina.req.impl.api.formula;
    using dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula;
    using dramevel.ip.bi.bics.poly.ina.req.impl.@object.restriction;
    using ikvm.@internal;
    using ikvm.runtime;
    using IKVM.Attributes;
    using IKVM.Runtime;
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/object/InaDerivedMeasureFactory;>;")]
    public sealed class InaDerivedMeasureFactory : java.lang.Enum {
        /// <summary>
        /// Lists the same single constant name as a .NET enum, hidden from the Java side by its
        /// attribute.
        /// </summary>
        [System.Serializable]
        [HideFromJava]
        public enum __Enum {
            INSTANCE
        }
        
        internal static InaDerivedMeasureFactory instance;
        
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static InaDerivedMeasureFactory[] valuesArray;
        
        [LineNumberTable((ushort) 14)]
        private InaDerivedMeasureFactory(string name, int ordinal) : base(name, ordinal) {
            System.GC.KeepAlive(this);
        }
        
        public static InaDerivedMeasureFactory INSTANCE {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get {
               return instance;
            }
        }
        
        [LineNumberTable((ushort) 19)]
        public static IInaMeasure newMeasure(IPolyMeasure polyMeasure) {
            // Passes a null exception aggregation, so a formula built through this overload
            // receives null for it.
            return dramevel.ip.bi.bics.poly.ina.req.impl.@object.InaDerivedMeasureFactory.newMeasure(polyMeasure, (IPolyExceptionAggregation)null);
        }
        
        [LineNumberTable(new byte[] {159, 165, 102, 139, 107, 143})]
        public static IInaMeasure newMeasure(IPolyMeasure polyMeasure, IPolyExceptionAggregation exceptionAggregation) {
            // A null measure is rejected with IllegalArgumentException before any type test is
            // made.
            if (polyMeasure == null) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException());
            }
            // Formula runtimes take precedence. A measure that is also an IPolyFormulaRuntime
            // becomes an InaFormula that receives the aggregation; every other measure becomes an
            // InaMeasure and the aggregation is not used.
            if (polyMeasure is IPolyFormulaRuntime) {
                return new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormula((IPolyFormulaRuntime)polyMeasure, exceptionAggregation);
            }
            return new InaMeasure(polyMeasure);
        }
        
        [LineNumberTable((ushort) 33)]
        public static IInaFormula newFormula(IPolyFormulaRuntime polyFormula, IPolyExceptionAggregation exceptionAggregation) {
            // Unlike newMeasure, this method makes no null check, and the arguments go straight to
            // the InaFormula constructor.
            return new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormula(polyFormula, exceptionAggregation);
        }
        
        [LineNumberTable((ushort) 37)]
        public static IInaRestriction newRestriction(IPolyRestrictionRuntime polyRestriction, IInaCapability inaCapability) {
            return new dramevel.ip.bi.bics.poly.ina.req.impl.@object.restriction.InaRestriction(polyRestriction, inaCapability);
        }
        
        [LineNumberTable(new byte[] {159, 158, 16})]
        static InaDerivedMeasureFactory() {
            // The constant gets ordinal 0 and is the only entry of valuesArray.
            instance = new InaDerivedMeasureFactory("INSTANCE", 0);
            valuesArray = new InaDerivedMeasureFactory[] {INSTANCE};
        }
        
        [LineNumberTable((ushort) 1)]
        public static InaDerivedMeasureFactory[] values() {
            // Returns a fresh copy on each call so callers cannot change the shared array. With
            // one constant, the copy has length 1.
            var copy = new InaDerivedMeasureFactory[valuesArray.Length];
            java.lang.System2.arraycopy((object)valuesArray, 0, (object)copy, 0, copy.Length);
            return copy;
        }
        
        [LineNumberTable((ushort) 1)]
        public static InaDerivedMeasureFactory valueOf(string s) {
            // Resolves the name through java.lang.Enum.valueOf, so "INSTANCE" yields the singleton
            // and any other name throws IllegalArgumentException.
            return (InaDerivedMeasureFactory)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaDerivedMeasureFactory).TypeHandle), (string)s);
        }
    }
}
