/*
 * Java-style enum that maps each poly read mode to a read-mode string: MASTER to "Master", BOOKED
 * to "BookedAndSpaceAndState" and DIMENSION_TABLE to "BookedAndSpace". Each constant stores its
 * read mode and string when it is constructed and never changes them. The of method turns a read
 * mode into its constant, and getReadMode then gives that constant's string.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.type
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using ikvm.runtime;
	using java;

	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/type/InaMemberAccessModeType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class InaMemberAccessModeType : java.lang.Enum
	{
		internal static InaMemberAccessModeType masterData;

		internal static InaMemberAccessModeType bookedData;

		internal static InaMemberAccessModeType dimensionData;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaMemberAccessModeType[] allValues;

		/// <summary>
		/// The key that of matches against; each of the three constants has a different one, so a
		/// match is never ambiguous.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.types.PolyReadMode accessMode;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string inaReadMode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureInitialized()
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 157, 106, 103, 104 })]
		private InaMemberAccessModeType(string name, int ordinal, dramevel.ip.bi.bics.poly.api.types.PolyReadMode accessMode, string inaReadMode) : base(name, ordinal)
		{
			this.accessMode = accessMode;
			this.inaReadMode = inaReadMode;
			global::System.GC.KeepAlive(this);
		}

		public static InaMemberAccessModeType MASTER_DATA
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return masterData;
			}
		}

		public static InaMemberAccessModeType BOOKED_DATA
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return bookedData;
			}
		}

		public static InaMemberAccessModeType DIMENSION_DATA
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return dimensionData;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)1)]
		public static InaMemberAccessModeType[] values()
		{
			InaMemberAccessModeType[] result = new InaMemberAccessModeType[allValues.Length];
			Array.Copy(allValues, 0, result, 0, allValues.Length);
			return result;
		}

        [LineNumberTable(new byte[] { 159, 149, 122, 122, 250, 61 })]
		static InaMemberAccessModeType()
		{
			masterData = new InaMemberAccessModeType("MASTER_DATA", 0, dramevel.ip.bi.bics.poly.api.types.PolyReadMode.MASTER, "Master");
			bookedData = new InaMemberAccessModeType("BOOKED_DATA", 1, dramevel.ip.bi.bics.poly.api.types.PolyReadMode.BOOKED, "BookedAndSpaceAndState");
			dimensionData = new InaMemberAccessModeType("DIMENSION_DATA", 2, dramevel.ip.bi.bics.poly.api.types.PolyReadMode.DIMENSION_TABLE, "BookedAndSpace");
			// Built only after all three constants exist; this order is the order that values and
			// of walk, matching ordinals 0 to 2.
			allValues = new InaMemberAccessModeType[] {MASTER_DATA, BOOKED_DATA, DIMENSION_DATA};
		}

		public string getReadMode()
		{
			return inaReadMode;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 167, 116, 113, 2, 232, 69 })]
		public static InaMemberAccessModeType of(dramevel.ip.bi.bics.poly.api.types.PolyReadMode accessMode)
		{
			// Walks a fresh copy from values in ordinal order and returns the first match, so
			// of(PolyReadMode.BOOKED) gives BOOKED_DATA, whose getReadMode is
			// "BookedAndSpaceAndState".
			foreach (InaMemberAccessModeType type in values())
			{
				if (type.accessMode.Equals(accessMode))
				{
					return type;
				}
			}
			// A read mode with no constant throws IllegalArgumentException naming it; a null
			// argument matches nothing and then fails with a null reference error while the
			// message is built.
			throw java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException(new global::java.lang.StringBuilder().append(global::java.lang.String.valueOf(accessMode.ToString())).append(" is not a valid PolyAccessMode").ToString()));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)1)]
		public static InaMemberAccessModeType valueOf(string s)
		{
			// Exact name lookup that throws IllegalArgumentException for unknown names.
			return (InaMemberAccessModeType) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaMemberAccessModeType).TypeHandle), s);
		}

		[Serializable]
		[HideFromJava]
		public enum __Enum {
			/// <summary>
			/// These numbers match the ordinals passed in the static constructor.
			/// </summary>
			MASTER_DATA = 0,
			BOOKED_DATA = 1,
			DIMENSION_DATA = 2,
		}
	}
}
