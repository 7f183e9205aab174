using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

using dramevel.ip.bi.@base.application.jellyview;
using dramevel.ip.bi.framework.view;

namespace dramevel.ip.bi.@base.application
{
	public interface IApplicationController
	{
		IApplicationGridManager getGridManager();

		IApplicationTableManager getTableManager();
	}
}
