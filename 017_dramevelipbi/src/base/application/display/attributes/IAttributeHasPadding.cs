using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeHasPadding
	{
		void setHasPadding(bool b);

		bool getHasPadding();
	}
}
