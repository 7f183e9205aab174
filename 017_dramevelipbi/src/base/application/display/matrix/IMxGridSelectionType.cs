/*
 * Defines four grid selection modes as shared instances built on the Constant base class, each
 * holding a lowercase string. The static constructor creates each instance once, and each
 * uppercase property returns that same object on every read.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.@base.application.display.matrix
{
	public sealed class IMxGridSelectionType : Constant
	{
		internal static IMxGridSelectionType none;

		internal static IMxGridSelectionType radio;

		internal static IMxGridSelectionType single;

		internal static IMxGridSelectionType multiple;

		/// <summary>
		/// Empty; calling it only makes the runtime run the static constructor if it has not run
		/// yet, so all four modes exist afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void staticInit()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 179, 103 })]
		private IMxGridSelectionType(string constant)
			: base(constant)
		{
		}

		public static IMxGridSelectionType NONE
		{
			[HideFromJava]
			get
			{
				return none;
			}
		}

		public static IMxGridSelectionType RADIO
		{
			[HideFromJava]
			get
			{
				return radio;
			}
		}

		public static IMxGridSelectionType SINGLE
		{
			[HideFromJava]
			get
			{
				return single;
			}
		}

		public static IMxGridSelectionType MULTIPLE
		{
			[HideFromJava]
			get
			{
				return multiple;
			}
		}

		[LineNumberTable(new byte[] { 159, 156, 239, 69, 239, 69, 239, 69 })]
		static IMxGridSelectionType()
		{
			none = new IMxGridSelectionType("none");
			radio = new IMxGridSelectionType("radio");
			single = new IMxGridSelectionType("single");
			multiple = new IMxGridSelectionType("multiple");
		}
	}
}
