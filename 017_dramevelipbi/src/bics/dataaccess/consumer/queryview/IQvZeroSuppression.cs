/*
 * Reads and sets how zero tuples are suppressed: a mode, a target taken from a supported list, and
 * a flag for data cells that allow data entry. supportsZeroSuppression and
 * supportsZeroSuppressionTargets let callers check support before they use the setters.
 */
using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	public interface IQvZeroSuppression
	{
		dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode getZeroTupleSuppressionMode();

		bool hasApplyZeroTupleSuppressionOnDataEntryEnabledDataCells();

		bool supportsZeroSuppressionTargets();

		/// <summary>
		/// Read-only list of ZeroSuppressionTarget values that are the candidates for
		/// setZeroTupleSuppressionTarget.
		/// </summary>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/ZeroSuppressionTarget;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedZeroTupleSuppressionTargets();

		dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionTarget getZeroTupleSuppressionTarget();

		void setZeroTupleSuppressionTarget(dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionTarget zst);

		void setZeroTupleSuppressionMode(dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode zsm);

		void applyZeroTupleSuppressionOnDataEntryEnabledDataCells(bool b);

		bool supportsZeroSuppression();
	}
}
