using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

namespace dramevel.ip.bi.@base.application.@base.impl
{
	public interface IDestructible
	{
		void destroy();
	}
}
