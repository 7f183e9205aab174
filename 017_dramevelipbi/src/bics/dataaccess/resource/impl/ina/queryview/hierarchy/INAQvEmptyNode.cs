/*
 * A hierarchy node that reports EMPTY_KEY as its key type and fills two base constructor arguments
 * with fixed literals, so callers supply only the characteristic, the hierarchy and the member
 * key.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy
{


using MemberKeyType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType;
using IKVM.Attributes;
using java;

	public class INAQvEmptyNode : INAQvNode
	{
		[LineNumberTable(new byte[] {159, 152, 115})]
		public INAQvEmptyNode(INAQvCharacteristic infoObject, INAQvHierarchy hierarchy, string memberUniqueKey) : base(infoObject, hierarchy, memberUniqueKey, "##", "")
		{
		}

		[LineNumberTable(15)]
		public override MemberKeyType getKeyType()
		{
			return MemberKeyType.EMPTY_KEY;
		}
	}

}
