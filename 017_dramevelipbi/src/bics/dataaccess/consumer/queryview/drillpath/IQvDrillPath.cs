/*
 * Models a drill path as a modifiable list of levels, each tied to a characteristic. createLevel
 * makes a level and getLevel finds one for a characteristic. addLevel and removeLevel report
 * success as a bool, and isChangeable tells whether edits are permitted.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject" })]
	public interface IQvDrillPath : dramevel.ip.bi.@base.application.@base.IObject
	{
		bool isChangeable();

		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/drillpath/IQvDrillPathLevel;>;")]
		dramevel.ip.bi.@base.application.@base.IModifiableList getLevels();

		IQvDrillPathLevel getLevel(ICharacteristic ic);

		IQvDrillPathLevel createLevel(ICharacteristic ic);

		bool addLevel(IQvDrillPathLevel iqdpl);

		bool removeLevel(IQvDrillPathLevel iqdpl);
	}
}
