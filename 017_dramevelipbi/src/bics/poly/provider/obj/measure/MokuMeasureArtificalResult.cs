/*
 * Reuses the measure node as an artificial result member. It is built with empty key, display key,
 * text and internal id, double values, sum aggregation, the default unit, no parent, and level and
 * display level 0.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.provider.obj.measure.unit;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.type;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberResult" })]
	public class MokuMeasureArtificalResult : MokuMeasureNode, IProviderQvCharacteristicMemberResult, IProviderQvCharacteristicMemberBase, IProviderInfoObjectMemberBase
	{
		
		[LineNumberTable(new byte[]
		{
			159, 156, 127, 14
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public MokuMeasureArtificalResult(MokuQueryView queryView) : base(queryView, "", "", "", "", MokuValueType.DOUBLE, MokuAggregationType.SUM, MokuUnitDefinitionDefault.getInstance(), null, 0, 0)
		{
		}

		
		[LineNumberTable(19)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual QvCharacteristicResultAggregationType getAggregationType()
		{
			return QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION;
		}

		
		// Always false, so this member is never reported as the overall result.
		public virtual bool isOverallResult()
		{
			return false;
		}

		
		// Overrides the node's getType, which asks the shared node helper, so this member reports
		// RESULT whatever the helper would return.
		[LineNumberTable(29)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override MemberType getType()
		{
			return MemberType.RESULT;
		}

        [HideFromJava]
        IProviderInfoObject IProviderInfoObjectMemberBase.getInfoObject()
        {
            return this.__n39dcf82789b5465d2b75d667();
        }
	}
}
