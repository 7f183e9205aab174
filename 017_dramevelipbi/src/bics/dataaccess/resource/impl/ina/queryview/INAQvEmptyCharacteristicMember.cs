/*
 * Represents the empty member of a characteristic: it is built with the fixed key "##", a null
 * second argument and 0, and always reports the EMPTY_KEY key type.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
    using MemberKeyType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType;

    public class INAQvEmptyCharacteristicMember : INAQvCharacteristicMember
    {
        [LineNumberTable(new byte[] {159, 151, 110})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal INAQvEmptyCharacteristicMember(INAQvCharacteristic infoObject)
            : base(infoObject, "##", (string) null, 0)
        {
        }

        [LineNumberTable(14)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override MemberKeyType getKeyType()
        {
            return MemberKeyType.EMPTY_KEY;
        }
    }
}
