/*
 * States which condition features are supported: ignoring nulls, conditions at all, and several
 * conditions or several data-cell conditions. It also gives the drill contexts and number
 * operators that may be used.
 */
using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.capabilities
{
	public interface IQvCapabilitiesConditions
	{
		bool supportsIgnoreNullValues();

		bool supportsConditions();

		bool allowsMultipleConditions();

		bool allowsMultipleDataCellConditions();

		/// <summary>
		/// Set of Condition.DrillContext values.
		/// </summary>
		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Condition$DrillContext;>;")]
		java.util.Set getSupportedContexts();

		[Signature("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/base/constants/NumberOperator;>;")]
		java.util.Set getSupportedOperators();
	}
}
