/*
 * Defines a closed set of three font weight constants, PREDEFINED, NORMAL and BOLD. They are built
 * once in the static constructor and handed out through read-only properties.
 */
namespace dramevel.ip.bi.@base.application.display.attributes
{
	using System.Runtime.CompilerServices;
	using global::dramevel.ip.bi.@base.constants;
	using global::IKVM.Attributes;

	public class GenericFontWeight : Constant
	{
		/// <summary>
		/// Private, so the three instances made below are the only ones this class creates, and
		/// callers can compare weights by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 169, 103 })]
		private GenericFontWeight(string name)
			: base(name)
		{
		}

		[LineNumberTable(new byte[] { 159, 156, 239, 69, 239, 69 })]
		static GenericFontWeight()
		{
			// Each name passed to the base Constant is the same as the property the instance is
			// exposed under.
			predefined = new GenericFontWeight("PREDEFINED");
			normal = new GenericFontWeight("NORMAL");
			bold = new GenericFontWeight("BOLD");
		}

		public static GenericFontWeight PREDEFINED
		{
			[HideFromJava]
			get
			{
				return GenericFontWeight.predefined;
			}
		}

		public static GenericFontWeight NORMAL
		{
			[HideFromJava]
			get
			{
				return GenericFontWeight.normal;
			}
		}

		public static GenericFontWeight BOLD
		{
			[HideFromJava]
			get
			{
				return GenericFontWeight.bold;
			}
		}

		internal static GenericFontWeight predefined;

		internal static GenericFontWeight normal;

		internal static GenericFontWeight bold;
	}
}
