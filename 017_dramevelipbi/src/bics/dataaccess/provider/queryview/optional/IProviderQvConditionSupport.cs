/*
 * Query-view conditions: lists the current IProviderQvCondition objects and creates new ones.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvConditionSupport
	{
		/// <summary>
		/// The Signature attribute marks the raw list as holding IProviderQvCondition.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/condition/IProviderQvCondition;>;")]
		global::java.util.List getConditions();
		
		dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition createCondition();
	}
}
