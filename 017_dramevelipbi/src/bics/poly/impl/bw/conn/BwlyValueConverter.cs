/*
 * Provides a single-constant enum whose static convertIfNecessary adjusts raw values from the
 * connection before they are used. Only one case is changed: a DATE value flagged with the ZERO
 * exception becomes a java.util.Date at the epoch. Every other value is returned as given.
 * INSTANCE, values and valueOf follow the usual Java enum pattern, with the static constructor
 * creating the sole constant at ordinal 0.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.io;
using java.lang;
using java.util.regex;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime;
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.impl.bw.conn
{
    [Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Synchronized | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/conn/BwlyValueConverter;>;")]
    public sealed class BwlyValueConverter : java.lang.Enum
    {
        internal static BwlyValueConverter instance;

        [Modifiers(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Synthetic)]
        private static BwlyValueConverter[] allValues;

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ensureInitialized()
        {
        }

        [LineNumberTable(new byte[] { 159, 156, 118, 137 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object convertIfNecessary(object value, PolyValueType valueType, PolyValueException valueException, IPolyUnitDefinition unitDefinition)
        {
            // Both conditions must hold: a DATE with any other exception, or a ZERO exception on
            // another type, passes through untouched. A zero date leaves as new Date(0), which is
            // 1970-01-01T00:00:00 UTC, whatever raw value came in.
            if (valueType == PolyValueType.DATE && valueException == PolyValueException.ZERO)
            {
                value = new java.util.Date(0L);
            }

            // Also reached when no conversion applies, so a null input comes back as null unless
            // the zero-date case replaced it.
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(9)]
        private BwlyValueConverter(string name, int ordinal)
            : base(name, ordinal)
        {
            GC.KeepAlive(this);
        }

		public static BwlyValueConverter INSTANCE
		{
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			[HideFromJava]
			get { return instance; }
		}

        [LineNumberTable(new byte[] { 159, 153, 16 })]
        static BwlyValueConverter()
        {
            instance = new BwlyValueConverter("INSTANCE", 0);
            allValues = new BwlyValueConverter[]{ INSTANCE };
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BwlyValueConverter[] values()
        {
            // Returns a fresh copy so callers cannot change the backing array.
            BwlyValueConverter[] copy = new BwlyValueConverter[allValues.Length];
            System.Array.Copy(allValues, 0, copy, 0, allValues.Length);
            return copy;
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BwlyValueConverter valueOf(string s)
        {
            // Resolves only "INSTANCE"; any other name makes java.lang.Enum.valueOf throw
            // IllegalArgumentException.
            return (BwlyValueConverter)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BwlyValueConverter).TypeHandle), s);
        }

        [Serializable]
        [HideFromJava]
        public enum __Enum
        {
            INSTANCE = 0
        }
    }
}
