/*
 * Defines a Java-style enumeration of eight filter comparison operators: top, bottom, equal, not
 * equal and the four ordering comparisons. The static constructor creates one instance per
 * operator with a fixed name and ordinal and records all of them in one array. Static properties
 * return those instances. values copies that array, and valueOf finds an instance by name through
 * java.lang.Enum.valueOf. The nested __Enum repeats the ordinals as plain integers.
 */
using System;

using ikvm.@internal;
using ikvm.runtime;

using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.poly.api.types{
	[IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator"})]
	[IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyFilterCompareOperator;>;Lcom/sap/ip/bi/bics/poly/api/types/IPolyFilterOperator;")]
	[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
	public sealed class PolyFilterCompareOperator : java.lang.Enum, IPolyFilterOperator {
		
		// Assigned once by the static constructor. The public properties return these same
		// instances, so comparing operators by reference works.
		internal static PolyFilterCompareOperator equalOperator;
		
		internal static PolyFilterCompareOperator notEqualOperator;
		
		internal static PolyFilterCompareOperator greaterThanOperator;
		
		internal static PolyFilterCompareOperator greaterEqualOperator;
		
		internal static PolyFilterCompareOperator lessThanOperator;
		
		internal static PolyFilterCompareOperator lessEqualOperator;
		
		internal static PolyFilterCompareOperator bottomOperator;
		
		internal static PolyFilterCompareOperator topOperator;
		
		
		
		
		
		
		
		
		// The body is empty. Calling it is a static member access, which runs the static
		// constructor first, so every operator instance exists after the call.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ensureInitialized() { }
		
		
		// The property order here differs from the ordinals; ordinals come only from the static
		// constructor.
		public static PolyFilterCompareOperator EQUAL {
            [IKVM.Attributes.HideFromJavaAttribute]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Enum)]
            get {
                return equalOperator;
            }
        }
		
		public static PolyFilterCompareOperator NOT_EQUAL {
            [IKVM.Attributes.HideFromJavaAttribute]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Enum)]
            get {
                return notEqualOperator;
            }
        }
		
		public static PolyFilterCompareOperator GREATER_THAN {
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Enum)]
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return greaterThanOperator;
            }
        }
		
		public static PolyFilterCompareOperator GREATER_EQUAL {
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Enum)]
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return greaterEqualOperator;
            }
        }
		
		public static PolyFilterCompareOperator LESS_THAN {
            [IKVM.Attributes.HideFromJavaAttribute]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Enum)]
            get {
                return lessThanOperator;
            }
        }
		
		public static PolyFilterCompareOperator LESS_EQUAL {
            [IKVM.Attributes.HideFromJavaAttribute]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Enum)]
            get {
                return lessEqualOperator;
            }
        }
		
		// Shared array in ordinal order. values never hands it out directly.
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		private static PolyFilterCompareOperator[] allOperators;

		// Returns a new copy on each call, so changing the result affects neither the shared array
		// nor later calls. Example: values()[2] is EQUAL and values().Length is 8.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		public static PolyFilterCompareOperator[] values() {
			PolyFilterCompareOperator[] d = allOperators;
			PolyFilterCompareOperator[] a = d;
			int e = 0;
			int b;
			PolyFilterCompareOperator[] i = new PolyFilterCompareOperator[b = a.Length];
			PolyFilterCompareOperator[] c = i;
			System2.arraycopy(d, e, i, 0, b);
			return c;
		}
		
		// BOTTOM has ordinal 1 and TOP has ordinal 0, even though they are declared after the
		// other properties.
		public static PolyFilterCompareOperator BOTTOM {
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Enum)]
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return bottomOperator;
            }
        }
		
		public static PolyFilterCompareOperator TOP {
            [IKVM.Attributes.HideFromJavaAttribute]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Enum)]
            get {
                return topOperator;
            }
        }
		
		
        // The numbers match the ordinals passed in the static constructor, for example EQUAL = 2
        // and GREATER_EQUAL = 7, so both places must change together.
        [System.Serializable]
        [IKVM.Attributes.HideFromJavaAttribute]
		public enum __Enum : int{
			TOP = 0,
			BOTTOM = 1,
			EQUAL = 2,
			NOT_EQUAL = 3,
			LESS_THAN = 4,
			LESS_EQUAL = 5,
			GREATER_THAN = 6,
			GREATER_EQUAL = 7
		}

		// Creation order sets the ordinals from 0 to 7, and the array lists the instances in that
		// same order. Each instance therefore sits at the index equal to its ordinal, so
		// values()[4] is LESS_THAN.
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{159, 146, 112, 112, 112, 112, 112, 112, 112, 240, 56})]
		static PolyFilterCompareOperator() {
			topOperator = new PolyFilterCompareOperator("TOP", 0);
			bottomOperator = new PolyFilterCompareOperator("BOTTOM", 1);
			equalOperator = new PolyFilterCompareOperator("EQUAL", 2);
			notEqualOperator = new PolyFilterCompareOperator("NOT_EQUAL", 3);
			lessThanOperator = new PolyFilterCompareOperator("LESS_THAN", 4);
			lessEqualOperator = new PolyFilterCompareOperator("LESS_EQUAL", 5);
			greaterThanOperator = new PolyFilterCompareOperator("GREATER_THAN", 6);
			greaterEqualOperator = new PolyFilterCompareOperator("GREATER_EQUAL", 7);
			allOperators = new PolyFilterCompareOperator[]{topOperator, bottomOperator, equalOperator, notEqualOperator, lessThanOperator, lessEqualOperator, greaterThanOperator, greaterEqualOperator};
		}

		// Private, so the eight instances created in the static constructor are the only ones. The
		// name and ordinal go to java.lang.Enum.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)3)]
		private PolyFilterCompareOperator(string a, int b)
            : base(a, b) {
            
            System.GC.KeepAlive((object)this);
		}

		// Matches the exact constant name, so "LESS_EQUAL" yields LESS_EQUAL. A name that matches
		// no constant makes java.lang.Enum.valueOf throw instead of returning null.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		public static PolyFilterCompareOperator valueOf(string s) {
			return (PolyFilterCompareOperator)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolyFilterCompareOperator).TypeHandle), s);
		}
	}
}
