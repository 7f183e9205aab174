/*
 * Declares an integer height with a getter and setter, and a default height constant that the
 * nested __Fields class repeats.
 */
namespace dramevel.ip.bi.@base.application.display.attributes
{
	
	using Int32 = System.Int32;

	using Implements = IKVM.Attributes.ImplementsAttribute;

	public interface IAttributeHeightByPixel
	{

		const Int32 DEFAULT_HEIGHT = -1;


		void setHeight(int i);

		int getHeight();

        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            /// <summary>
            /// Keep equal to DEFAULT_HEIGHT above.
            /// </summary>
            public const int DEFAULT_HEIGHT = -1;
            private __Fields()
            {
            }
        }
	}

}
