/*
 * Special member value for an empty key. Its key and special-value identifier are both "#" and its
 * key type is EMPTY_KEY, but it filters by the empty string rather than by the key.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.provider.obj.member.value;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.value.special
{
    public class MokuMemberValueEmptyKey : AbstractMokuMemberValueSpecial
    {
        public MokuMemberValueEmptyKey() : base()
        {
        }

        public override string getKey()
        {
            return "#";
        }

        public override MemberKeyType getKeyType()
        {
            return MemberKeyType.EMPTY_KEY;
        }

        public override string getSpecialValueIdentifier()
        {
            return "#";
        }

        public override string getFilterValue()
        {
            return "";
        }
    }
}
