using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

namespace dramevel.ip.bi.@base.application
{
	public interface IApplicationDestroyCallback
	{
		void beforeDestroy(IApplicationBase iab);
	}
}
