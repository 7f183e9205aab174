/*
 * Links poly read modes and data-access modes through four fixed constants, each pairing one
 * IAccessMode with one PolyReadMode, a background-filter flag and the MokuAccessModeContext values
 * it applies to. The static constructor builds the four constants in order and then the enumValues
 * array. Each lookup scans values() in that order. The single-result lookups (both of overloads
 * and getDefaultAccessModeOf) take the first match, so declaration order settles ties. Read modes
 * resolve to constants through of or getMokuAccessModesOf, getBicsAccessModesOf turns constants
 * into access modes, and of(IAccessMode) goes the other way. A single-result lookup with no match
 * throws IllegalArgumentException, while the list forms just return fewer entries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.type
{
	[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/type/MokuAccessMode;>;")]
	public sealed class MokuAccessMode : global::java.lang.Enum
	{
		/// <summary>
		/// This field and the three below are assigned once in the static constructor; the public
		/// MASTER_DATA, FACT_TABLE, POSTED_VALUES and DIMENSION properties only return them.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode masterData;
		internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode factTable;
		internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode postedValues;
		internal static global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode dimension;
		/// <summary>
		/// Backing array in declaration order; values() hands out copies of it, so callers cannot
		/// reorder or replace the constants that the lookups scan.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode[] enumValues;
		[global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAccessMode accessMode;
		[global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode polyReadMode;
		[global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool includeBackgroundFilters;
		/// <summary>
		/// Fixed-size list over the constructor's contexts array; the lookups only call contains on
		/// it, so a context left out here hides that constant from both context-aware lookups.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/type/MokuAccessModeContext;>;")]
		[global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::java.util.List applicableContexts;

		[global::System.Runtime.CompilerServices.SpecialName]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void __clinit() {}

		/// <summary>
		/// Returns the flag set at construction; of the four constants only POSTED_VALUES returns
		/// true.
		/// </summary>
		public bool includesBackgroundFilters()
		{
			return includeBackgroundFilters;
		}

		public global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAccessMode getAccessMode()
		{
			return accessMode;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 2, 116, 127, 3, 2, 232, 69 })]
		public static global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode of(global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode polyReadMode, global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeContext context)
		{
			global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode[] modes;
			// Scans in declared order and returns the first constant whose read mode equals the
			// argument and whose contexts include context; e.g. BOOKED with MEMBER gives
			// FACT_TABLE because it comes before POSTED_VALUES, while BOOKED with RESULT_SET skips
			// FACT_TABLE (MEMBER only) and gives POSTED_VALUES.
			for (int count = (modes = values()).Length, index = 0; index < count; index++)
			{
				global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode mode = modes[index];
				// Equals is called on the argument, so a null read mode fails here instead of
				// reaching the IllegalArgumentException below.
				if (polyReadMode.Equals((object)mode.polyReadMode) && mode.applicableContexts.contains((object)context))
				{
					return mode;
				}
			}
			// Reached when nothing matches, e.g. DIMENSION_TABLE with RESULT_SET, since DIMENSION
			// lists only MEMBER.
			throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.IllegalArgumentException(new global::java.lang.StringBuilder().append((object)polyReadMode).append(" is not a valid Poly Read Mode").ToString()));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyReadMode;>;Lcom/sap/ip/bi/bics/poly/provider/type/MokuAccessModeContext;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/type/MokuAccessMode;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 11, 102, 120, 120, 127, 5, 9, 44, 232, 71 })]
		public static global::java.util.List getMokuAccessModesOf(global::java.util.List polyReadModes, global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeContext context)
		{
			// A set, so a read mode listed twice adds its constants once; the returned list
			// follows HashSet iteration order, not the input or declaration order.
			global::java.util.HashSet set = new global::java.util.HashSet();
			for (global::java.util.Iterator iterator = polyReadModes.iterator(); iterator.hasNext(); )
			{
				global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode readMode = (global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode)(object)iterator.next();
				global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode[] modes;
				for (int count = (modes = values()).Length, index = 0; index < count; index++)
				{
					global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode mode = modes[index];
					// Unlike of, every matching constant is added, so BOOKED with MEMBER
					// contributes both FACT_TABLE and POSTED_VALUES; a read mode with no match
					// adds nothing and raises no error, and an empty input list gives an empty
					// result.
					if (mode.polyReadMode.Equals((object)readMode) && mode.applicableContexts.contains((object)context))
					{
						((global::java.util.Set)set).add((object)mode);
					}
				}
			}
			return new global::java.util.ArrayList((global::java.util.Collection)set);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/type/MokuAccessMode;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IAccessMode;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 23, 102, 120, 45, 168 })]
		public static global::java.util.List getBicsAccessModesOf(global::java.util.List mokuAccessModes)
		{
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
			// Keeps input order and duplicates, one access mode per entry; a null entry fails when
			// its accessMode field is read.
			for (global::java.util.Iterator iterator = mokuAccessModes.iterator(); iterator.hasNext(); )
			{
				global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode mode = (global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode)(object)iterator.next();
				((global::java.util.List)arrayList).add((object)mode.accessMode);
			}
			return arrayList;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 185, 116, 113, 2, 232, 69 })]
		public static global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode of(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAccessMode accessMode)
		{
			global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode[] modes;
			for (int count = (modes = values()).Length, index = 0; index < count; index++)
			{
				global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode mode = modes[index];
				// Returns the first constant in declared order whose access mode equals the
				// argument; the static constructor gives each of the four constants a different
				// AccessMode constant.
				if (((global::java.lang.Object)mode.accessMode).Equals((object)accessMode))
				{
					return mode;
				}
			}
			throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.IllegalArgumentException(new global::java.lang.StringBuilder().append((object)accessMode).append(" is an invalid Access Mode.").ToString()));
		}

		/// <summary>
		/// Each of the four public properties returns the instance the static constructor stored in
		/// the matching internal field.
		/// </summary>
		public static global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode MASTER_DATA
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return masterData;
			}
		}

		public global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode getPolyReadMode()
		{
			return polyReadMode;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 136, 163, 106, 103, 104, 103, 109 })]
		private MokuAccessMode(string name, int ordinal, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAccessMode accessMode, global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode polyReadMode, bool includeBackgroundFilters, params global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeContext[] contexts)
			: base(name, ordinal)
		{
			this.accessMode = accessMode;
			this.polyReadMode = polyReadMode;
			this.includeBackgroundFilters = includeBackgroundFilters;
			// Arrays.asList wraps the contexts array as a list, which the lookups use only for
			// contains checks.
			applicableContexts = global::java.util.Arrays.asList((object[])contexts);
			global::System.GC.KeepAlive(this);
		}

		public static global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode FACT_TABLE
		{
			[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return factTable;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode POSTED_VALUES
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return postedValues;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode DIMENSION
		{
			[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return dimension;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode[] values()
		{
			global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode[] members = enumValues;
			// A fresh copy is made on every call so a caller's changes never reach enumValues;
			// each lookup loop in this class therefore copies the array once per call.
			global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode[] result = new global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode[members.Length];
			global::java.lang.System2.arraycopy((object)members, 0, (object)result, 0, result.Length);
			return result;
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 156, 127, 18, 127, 10, 127, 18, 255, 10, 60 })]
		static MokuAccessMode()
		{
			// The constants must be assigned before enumValues is built at the end, because that
			// array reads them through the public properties; ordinals 0 to 3 match their array
			// positions and the order of __Enum.
			masterData = new global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode("MASTER_DATA", 0, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_MASTER_DATA, global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode.MASTER, false, new global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeContext[2]
			{
				global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeContext.RESULT_SET,
				global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeContext.MEMBER
			});
			// FACT_TABLE must stay ahead of POSTED_VALUES: both use BOOKED, and
			// getDefaultAccessModeOf(BOOKED) and of(BOOKED, MEMBER) return FACT_TABLE only because
			// of this order.
			factTable = new global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode("FACT_TABLE", 1, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_FACT_TABLE, global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode.BOOKED, false, new global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeContext[1] { global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeContext.MEMBER });
			// The only constant with background filters switched on and, with MASTER_DATA, the
			// only one reachable in the RESULT_SET context.
			postedValues = new global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode("POSTED_VALUES", 2, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_POSTED_VALUES, global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode.BOOKED, true, new global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeContext[2]
			{
				global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeContext.RESULT_SET,
				global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeContext.MEMBER
			});
			dimension = new global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode("DIMENSION", 3, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_DIMENSION_TABLE, global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode.DIMENSION_TABLE, false, new global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeContext[1] { global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeContext.MEMBER });
			enumValues = new global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode[4] { MASTER_DATA, FACT_TABLE, POSTED_VALUES, DIMENSION };
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 31, 116, 113, 7, 232, 69 })]
		public static global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAccessMode getDefaultAccessModeOf(global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode polyReadMode)
		{
			global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode[] modes;
			// Ignores contexts and returns the access mode of the first constant with this read
			// mode: MASTER gives MODE_MASTER_DATA, BOOKED gives MODE_FACT_TABLE, DIMENSION_TABLE
			// gives MODE_DIMENSION_TABLE.
			for (int count = (modes = values()).Length, index = 0; index < count; index++)
			{
				global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode mode = modes[index];
				if (polyReadMode.Equals((object)mode.polyReadMode))
				{
					return mode.accessMode;
				}
			}
			// Reached for a read mode no constant carries; as in of, a null read mode fails
			// earlier on the Equals call.
			throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.IllegalArgumentException(new global::java.lang.StringBuilder().append((object)polyReadMode).append(" is not a valid Poly Read Mode").ToString()));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode valueOf(string name)
		{
			// Matches the exact name passed as the first constructor argument, such as
			// "POSTED_VALUES"; java.lang.Enum.valueOf throws IllegalArgumentException for an
			// unknown name.
			return (global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode).TypeHandle), name);
		}

		/// <summary>
		/// Lists the four constant names in ordinal order, matching the static constructor and
		/// enumValues.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			MASTER_DATA,
			FACT_TABLE,
			POSTED_VALUES,
			DIMENSION
		}
	}
}
