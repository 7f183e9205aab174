/*
 * Models a condition on a query view. It holds a state and active flag, a drill context with its
 * characteristics, a modifiable list of data-cell conditions, hierarchy level or leaf restrictions
 * per characteristic, and null-value handling. Callers can test isChangeable,
 * supportsHierarchyLevelRestriction and supportsIgnoreNullValues before using the matching
 * setters.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext", "dramevel.ip.bi.base.event.IEventSource", "dramevel.ip.bi.bics.dataaccess.base.ICustomParameterContainer" })]
	public interface IQvCondition : dramevel.ip.bi.@base.application.@base.IObject, IQvContext, IContext, IEventSource, ICustomParameterContainer
	{
		Condition.ConditionState getState();

		bool isActive();

		void setActive(bool b);

		bool hasValidTerms();

		void setDefaultResultSetSorting();

		bool isChangeable();

		void setText(string s);

		void setDrillContext(Condition.DrillContext cdc);

		// Modifiable list whose elements are IQvDataCellCondition.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/condition/IQvDataCellCondition;>;")]
		dramevel.ip.bi.@base.application.@base.IModifiableList getDataCellConditions();

		IQvDataCellCondition createDataCellCondition();

		// Modifiable list of the IQvCharacteristic entries used with the drill context.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;")]
		dramevel.ip.bi.@base.application.@base.IModifiableList getDrillContextCharacteristics();

		void setState(Condition.ConditionState ccs);

		Condition.DrillContext getDrillContext();

		// Level and leaf restrictions are kept per characteristic, so each of these accessors
		// takes the characteristic it applies to.
		bool supportsHierarchyLevelRestriction(IQvCharacteristic iqc);

		void setHierarchyLevelRestriction(IQvCharacteristic iqc, ILevel il);

		ILevel getHierarchyLevelRestriction(IQvCharacteristic iqc);

		void setHierarchyLeafRestriction(IQvCharacteristic iqc, bool b);

		bool isHierarchyRestrictedToLeafs(IQvCharacteristic iqc);

		bool supportsIgnoreNullValues();

		bool isIgnoringNullValues();

		// Null handling is switched by two methods with no arguments instead of a bool setter, and
		// isIgnoringNullValues reads the result.
		void setIgnoringNullValuesActive();

		void setIgnoringNullValuesInActive();
	}
}
