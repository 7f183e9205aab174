/*
 * Describes a transient hierarchy built from conditions: it keeps
 * IProviderTransientHierarchyCondition objects, the name of a source hierarchy and a
 * LogicalOperator of the consumer-side conditional definition type. It extends both the definition
 * and the selection-element interfaces, so it carries validate and a definition type and can stand
 * as an operand in a selection.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderConditionalTransientHierarchyDefinition : IProviderTransientHierarchyDefinition, IProviderTransientHierarchySelectionElement
	{
		void addCondition(IProviderTransientHierarchyCondition ipthc);
		
		void removeCondition(IProviderTransientHierarchyCondition ipthc);
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/transienthierarchies/IProviderTransientHierarchyCondition;>;")]
		global::java.util.List getConditions();
		
		IProviderTransientHierarchyCondition createCondition();
		
		void setSourceHierarchyName(string s);
		
		string getSourceHierarchyName();
		
		void setLogicalOperator(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IConditionalTransientHierarchyDefinition.LogicalOperator icthdlo);
		
		dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IConditionalTransientHierarchyDefinition.LogicalOperator getLogicalOperator();
	}
}
