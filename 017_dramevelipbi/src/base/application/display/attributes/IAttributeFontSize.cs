/*
 * Declares a font-size contract: an integer size paired with a GenericSizeUnit, each with a getter
 * and setter, plus a default size constant that the nested __Fields class repeats.
 */
namespace dramevel.ip.bi.@base.application.display.attributes
{
	
	using Int32 = System.Int32;

	using Implements = IKVM.Attributes.ImplementsAttribute;

	/// <summary>
	/// Allows for implementatons to specify font-size.
	/// </summary>
	public interface IAttributeFontSize
	{

		const Int32 DEFAULT_FONT_SIZE = -1;

		int getFontSize();

		void setFontSize(int i);

		GenericSizeUnit getFontSizeUnit();

		void setFontSizeUnit(GenericSizeUnit gsu);


        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            /// <summary>
            /// Must stay equal to DEFAULT_FONT_SIZE above, or the two names give different
            /// defaults.
            /// </summary>
            public const int DEFAULT_FONT_SIZE = -1;
            private __Fields()
            {
            }
        }
	}

}
