/*
 * Module manager that adds a table design switch. Its getTableDesignManager redeclares the method
 * of the same signature from IModuleManagerBase.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.IModuleManagerBase" })]
	public interface IModuleManager : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.IModuleManagerBase
	{
		bool isTableDesignEnabled();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager getTableDesignManager();
	}
}
