using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;


namespace dramevel.ip.bi.@base.application
{
	public interface IApplicationController
	{
		IApplicationGridManager getGridManager();

		IApplicationTableManager getTableManager();
	}
}
