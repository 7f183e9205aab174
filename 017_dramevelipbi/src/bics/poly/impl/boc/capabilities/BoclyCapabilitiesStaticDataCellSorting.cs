/*
 * Models a Java-style enum with exactly one constant, INSTANCE, which reports sorting capabilities
 * for static data cells: multiple sorts and dimension sorting are both supported. The static
 * constructor creates the single constant with ordinal 0 and fills the backing array. After that,
 * the INSTANCE property, values and valueOf all return that same object. The nested __Enum mirrors
 * the constant's name and ordinal for .NET callers.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.io;
using java.lang;
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.bics.json.api;
using String = System.String;

namespace dramevel.ip.bi.bics.poly.impl.boc.capabilities
{
    [Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Synchronized | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Enum)]
    [Implements(new String[] { "dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticDataCellSorting" })]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/boc/capabilities/BoclyCapabilitiesStaticDataCellSorting;>;Lcom/sap/ip/bi/bics/poly/api/capabilities/connectionType/IPolyCapabilitiesStaticDataCellSorting;")]
    public sealed class BoclyCapabilitiesStaticDataCellSorting : java.lang.Enum, IPolyCapabilitiesStaticDataCellSorting
    {
        // The only instance ever created; the constructor is private, so no other can exist.
        internal static BoclyCapabilitiesStaticDataCellSorting
            instance;

        // Backing array for values(), kept private so the set of constants cannot be changed from
        // outside.
        [Modifiers(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Synthetic)]
        private static BoclyCapabilitiesStaticDataCellSorting[] allValues;

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ensureInitialized()
        {
        }

		public static BoclyCapabilitiesStaticDataCellSorting INSTANCE
		{
			[HideFromJava]
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get { return instance; }
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(5)]
        private BoclyCapabilitiesStaticDataCellSorting(String name, int ordinal)
            : base(name, ordinal)
        {
            GC.KeepAlive(this);
        }

        [LineNumberTable(new byte[] { 159, 149, 16 })]
        static BoclyCapabilitiesStaticDataCellSorting()
        {
            instance = new BoclyCapabilitiesStaticDataCellSorting("INSTANCE", 0);
            // INSTANCE is read after the field has been assigned, so the array holds the newly
            // built constant rather than null.
            allValues = new BoclyCapabilitiesStaticDataCellSorting[]{ INSTANCE };
        }

        public bool supportsMultipleSorts()
        {
            // Fixed answer: several sort criteria may be applied at once.
            return true;
        }

        public bool supportsDimension()
        {
            // Fixed answer: sorting by dimension is allowed.
            return true;
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BoclyCapabilitiesStaticDataCellSorting[] values()
        {
            // A copy is returned so a caller writing into the array cannot change what later
            // callers see.
            BoclyCapabilitiesStaticDataCellSorting[] copy = new BoclyCapabilitiesStaticDataCellSorting[allValues.Length];
            System.Array.Copy(allValues, 0, copy, 0, allValues.Length);
            return copy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public static BoclyCapabilitiesStaticDataCellSorting valueOf(String s)
        {
            // Only "INSTANCE" resolves; java.lang.Enum.valueOf throws IllegalArgumentException for
            // any other name and NullPointerException for null.
            return (BoclyCapabilitiesStaticDataCellSorting)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BoclyCapabilitiesStaticDataCellSorting).TypeHandle), s);
        }

        [Serializable]
        [HideFromJava]
        public enum __Enum
        {
            /// <summary>
            /// Must keep ordinal 0, the same as the constant built in the static constructor.
            /// </summary>
            INSTANCE = 0
        }
    }
}
