using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributePagingType
	{
		PagingType getPagingType();

		void setPagingType(PagingType pt);

		void setPagingStepCount(int i);

		int getPagingStepCount();
	}
}
