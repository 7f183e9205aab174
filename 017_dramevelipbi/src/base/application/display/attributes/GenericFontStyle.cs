/*
 * Defines a closed set of three font-style constants, PREDEFINED, NORMAL and ITALIC, each built
 * once by the static constructor and exposed through read-only static properties.
 */
namespace dramevel.ip.bi.@base.application.display.attributes
{
	using Constant = dramevel.ip.bi.@base.constants.Constant;
	public class GenericFontStyle : Constant
	{
		internal static GenericFontStyle s_predefined;
		internal static GenericFontStyle s_normal;
		internal static GenericFontStyle s_italic;
		/// <summary>
		/// Private, so only code inside this class can create instances; the static constructor
		/// passes each name on to the Constant base.
		/// </summary>
		private GenericFontStyle(string name)
			: base(name)
		{
		}
		public static GenericFontStyle PREDEFINED
		{
			get
			{
				return s_predefined;
			}
		}
		public static GenericFontStyle NORMAL
		{
			get
			{
				return s_normal;
			}
		}
		public static GenericFontStyle ITALIC
		{
			get
			{
				return s_italic;
			}
		}
		static GenericFontStyle()
		{
			s_predefined = new GenericFontStyle("PREDEFINED");
			s_normal = new GenericFontStyle("NORMAL");
			s_italic = new GenericFontStyle("ITALIC");
		}
	}
}
