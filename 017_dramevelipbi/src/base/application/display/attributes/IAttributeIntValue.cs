using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeIntValue
	{
		int getIntValue();

		bool setIntValue(int i);
	}
}
