/*
 * Declares one integer padding property, read and written through a getter and setter pair.
 */
using java;
using dramevel.ip.bi.@base.application.display.attributes;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributePadding
	{

		public const int DEFAULT_PADDING = -1;

		void setPadding(int i);

		int getPadding();

	}
}
