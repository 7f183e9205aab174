/*
 * Models member types as a fixed enumeration of five constants, each carrying a text that ToString
 * uses. getMemberType maps the numeric codes -1 to 3 onto these constants. The codes are not the
 * ordinals, so code 0 yields MEMBER, whose ordinal is 1, while values and valueOf give the usual
 * enumeration lookups.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	using System.Runtime.CompilerServices;
	using global::java.lang;
	using global::IKVM.Attributes;
	using global::ikvm.runtime;

	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAMemberType;>;"), Modifiers(Modifiers.Final | Modifiers.Enum | Modifiers.Public | Modifiers.Super)]
	public sealed class INAMemberType : Enum
	{
		/// <summary>
		/// Only code 1 counts here; codes 2 and 3, which getMemberType maps to TOTAL_INCLUDING and
		/// TOTAL_REMAINING, return false.
		/// </summary>
		public static bool isTotalMemberType(int type)
		{
			return type == 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 158, 106, 103
		})]
		private INAMemberType(string name, int ordinal, string type)
			: base(name, ordinal)
		{
			this.type = type;
			System.GC.KeepAlive(this);
		}

		public static INAMemberType UNDEFINED { [HideFromJava] [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] get { return undefined; } }

		public static INAMemberType MEMBER { [HideFromJava] [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] get { return member; } }

		public static INAMemberType TOTAL { [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return total; } }

		public static INAMemberType TOTAL_INCLUDING { [HideFromJava] [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] get { return totalIncluding; } }

		public static INAMemberType TOTAL_REMAINING { [HideFromJava] [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] get { return totalRemaining; } }

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(22), NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return new StringBuilder(PREFIX).append(type).ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 168, 98, 159, 2, 102, 133, 102,
			133, 102, 133, 102, 133, 102, 133, 139
		})]
		public static INAMemberType getMemberType(int type)
		{
			INAMemberType result;
			switch (type)
			{
			case -1:
				result = UNDEFINED;
				return result;
			case 0:
				result = MEMBER;
				return result;
			case 1:
				result = TOTAL;
				return result;
			case 2:
				result = TOTAL_INCLUDING;
				return result;
			case 3:
				result = TOTAL_REMAINING;
				return result;
			default:
				throw new IllegalStateException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1)]
		public static INAMemberType[] values()
		{
			INAMemberType[] copy = new INAMemberType[__values.Length];
			System2.arraycopy(__values, 0, copy, 0, copy.Length);
			return copy;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1)]
		public static INAMemberType valueOf(string s)
		{
			return (INAMemberType)Enum.valueOf(Util.getClassFromTypeHandle(typeof(INAMemberType).TypeHandle), s);
		}

		[LineNumberTable(new byte[]
		{
			159, 148, 117, 117, 117, 117, 159, 41
		})]
		static INAMemberType()
		{
			undefined = new INAMemberType("UNDEFINED", 0, "UNDEFINED");
			member = new INAMemberType("MEMBER", 1, "MEMBER");
			total = new INAMemberType("TOTAL", 2, "TOTAL");
			totalIncluding = new INAMemberType("TOTAL_INCLUDING", 3, "TOTAL_INCLUDING");
			totalRemaining = new INAMemberType("TOTAL_REMAINING", 4, "TOTAL_REMAINING");
			// Built after every constant is assigned, so the array never holds null and its order
			// matches the ordinals 0 to 4.
			__values = new INAMemberType[]
			{
				UNDEFINED,
				MEMBER,
				TOTAL,
				TOTAL_INCLUDING,
				TOTAL_REMAINING
			};
		}

		internal static INAMemberType undefined;

		internal static INAMemberType member;

		internal static INAMemberType total;

		internal static INAMemberType totalIncluding;

		internal static INAMemberType totalRemaining;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static INAMemberType[] __values;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string type;

		private const string PREFIX = "INA_MEMBER_TYPE:";
	}
}
