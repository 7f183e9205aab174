/*
 * Chooses the zero suppression target: a list of supported targets and the current
 * ZeroSuppressionTarget with its setter.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvAxisZeroSuppressionTargetSupport
	{
		/// <summary>
		/// Per the Signature attribute, the raw list holds ZeroSuppressionTarget values.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/ZeroSuppressionTarget;>;")]
		global::java.util.List getSupportedZeroTupleSuppressionTargets();
		
		dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionTarget getZeroSuppressionTarget();
		
		void setZeroSuppressionTarget(dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionTarget zst);
	}
}
