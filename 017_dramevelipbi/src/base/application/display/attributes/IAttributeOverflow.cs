using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeOverflow
	{
		GenericOverflow getOverflow();

		void setOverflow(GenericOverflow go);
	}
}
