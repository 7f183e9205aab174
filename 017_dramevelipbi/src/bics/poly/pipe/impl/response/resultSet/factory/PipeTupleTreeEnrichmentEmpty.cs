/*
 * Single-value enum whose enrich method does nothing. INSTANCE can therefore be passed wherever a
 * tuple tree enrichment is required but no change should be made. The static constructor creates
 * the one instance and the values array together; values, valueOf and INSTANCE all resolve to that
 * same object.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;

using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory
{
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree.IPipeTupleTreeEnrichment" })]
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/PipeTupleTreeEnrichmentEmpty;>;Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/tupleTree/IPipeTupleTreeEnrichment;")]
    public sealed class PipeTupleTreeEnrichmentEmpty : Enum, IPipeTupleTreeEnrichment
    {
        // Set once in the static constructor; INSTANCE returns this reference.
        internal static PipeTupleTreeEnrichmentEmpty instanceValue;

        // Holds the single instance in ordinal order; values hands out copies, never this array
        // itself.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static PipeTupleTreeEnrichmentEmpty[] allValues;

        public static PipeTupleTreeEnrichmentEmpty INSTANCE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return PipeTupleTreeEnrichmentEmpty.instanceValue;
            }
        }

        [LineNumberTable(new byte[] { 159, 149, 48 })]
        static PipeTupleTreeEnrichmentEmpty()
        {
            // Name "INSTANCE" with ordinal 0, matching the __Enum entry below.
            PipeTupleTreeEnrichmentEmpty.instanceValue = new PipeTupleTreeEnrichmentEmpty("INSTANCE", 0);
            PipeTupleTreeEnrichmentEmpty.allValues = new PipeTupleTreeEnrichmentEmpty[1]
            {
                PipeTupleTreeEnrichmentEmpty.instanceValue
            };
        }

        [LineNumberTable(6)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PipeTupleTreeEnrichmentEmpty(string s, int i)
          : base(s, i)
        {
            System.GC.KeepAlive((object)this);
        }

        // Copies the array, so a caller that writes into the result cannot change what later calls
        // return.
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PipeTupleTreeEnrichmentEmpty[] values()
        {
            PipeTupleTreeEnrichmentEmpty[] values = PipeTupleTreeEnrichmentEmpty.allValues;
            PipeTupleTreeEnrichmentEmpty[] dst;
            System.Array.Copy((System.Array)values, 0, (System.Array)(dst = new PipeTupleTreeEnrichmentEmpty[(int)values.Length]), 0, (int)values.Length);
            return dst;
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PipeTupleTreeEnrichmentEmpty valueOf(string str)
        {
            // Looks the name up through the enum's class: "INSTANCE" returns the single instance,
            // and any other name is rejected by Enum.valueOf.
            return (PipeTupleTreeEnrichmentEmpty)Enum.valueOf(Util.getClassFromTypeHandle(typeof(PipeTupleTreeEnrichmentEmpty).TypeHandle), str);
        }

        // Leaves the tuple tree untouched; this is the whole behavior of the enum.
        public void enrich(IPipeTupleTree tupleTree)
        {
        }

        [System.Serializable]
        [HideFromJava]
        public enum __Enum : int
        {
            /// <summary>
            /// Numeric mirror of the one enum constant, with the same ordinal 0.
            /// </summary>
            INSTANCE = 0,
        }
    }
}
