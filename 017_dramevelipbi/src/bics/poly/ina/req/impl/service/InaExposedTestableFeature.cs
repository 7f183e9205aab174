/*
 * A Java-style enum with exactly one constant, INSTANCE, that gives test code access to filter
 * pattern conversion. The static constructor builds the constant with ordinal 0 and stores it in
 * both the instance field and the values array. values and valueOf give the usual enum lookups
 * over that single constant, and getPatternConversion does the actual work.
 */
using System;
using System.Runtime.CompilerServices;

using ikvm.runtime;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic;
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.service
{
    /// <summary>INTERNAL
    /// Internal enumeration for functionality exposed to the test
    /// </summary>
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/service/InaExposedTestableFeature;>;")]
    public sealed class InaExposedTestableFeature : java.lang.Enum
    {
        #pragma warning disable 1591

        internal static InaExposedTestableFeature instance;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static InaExposedTestableFeature[] allValues;

        public static InaExposedTestableFeature INSTANCE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return InaExposedTestableFeature.instance;
            }
        }

        [LineNumberTable(new byte[] { 159, 154, 110 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getPatternConversion(IPolyFilterStringPattern pattern)
        {
            // The pattern is wrapped with the MATCHED_NODE hierarchical option and null for the
            // other two constructor arguments. The result is the text of the filter's low value; a
            // null low value would throw on ToString.
            InaFilterPattern inaFilterPattern = new InaFilterPattern(pattern, null, PolyHierarchicalFilteringOption.MATCHED_NODE, null);
            return inaFilterPattern.getLow().ToString();
        }

        
        [LineNumberTable(7)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private InaExposedTestableFeature(string name, int ordinal)
            : base(name, ordinal)
        {
            GC.KeepAlive((object)this);
        }

        
        [LineNumberTable(new byte[] { 159, 150, 48 })]
        static InaExposedTestableFeature()
        {
            // The instance field must be set before allValues is filled, because the array reads
            // the constant through the INSTANCE property. Reversing the order would put null in
            // the array. The name and ordinal match __Enum.INSTANCE = 0.
            InaExposedTestableFeature expl = new InaExposedTestableFeature("INSTANCE", 0);
            InaExposedTestableFeature.instance = expl;
            InaExposedTestableFeature.allValues = new InaExposedTestableFeature[1]
      {
        InaExposedTestableFeature.INSTANCE
      };
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static InaExposedTestableFeature[] values()
        {
            // Returns a fresh copy each call, so callers who change the array cannot alter the
            // stored constants.
            InaExposedTestableFeature[] testableFeatureArray = new InaExposedTestableFeature[InaExposedTestableFeature.allValues.Length];
            global::System.Array.Copy((global::System.Array)InaExposedTestableFeature.allValues, 0, (global::System.Array)testableFeatureArray, 0, testableFeatureArray.Length);
            return testableFeatureArray;
        }

        
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static InaExposedTestableFeature valueOf(string name)
        {
            // Delegates to Java's Enum.valueOf for this class. Only the exact name "INSTANCE"
            // matches; any other name throws IllegalArgumentException.
            return (InaExposedTestableFeature)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaExposedTestableFeature).TypeHandle), name);
        }

        [Serializable]
        [HideFromJava]
        public enum __Enum
        {
            INSTANCE = 0,
        }

        #pragma warning restore 1591
    }
}
