/*
 * Represents a characteristic member that reports NULL_KEY as its key type. It is built on the
 * given characteristic with key "#", a null third argument and zero.
 */
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	public class INAQvNullCharacteristicMember : INAQvCharacteristicMember
	{
		[LineNumberTable(new byte[]{159, 151, 110}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal INAQvNullCharacteristicMember(INAQvCharacteristic infoObject) : base(infoObject, "#", null, 0)
		{
		}

		[LineNumberTable(14), MethodImpl(MethodImplOptions.NoInlining)]
		public override MemberKeyType getKeyType()
		{
			return MemberKeyType.NULL_KEY;
		}
	}
}
