/*
 * Defines the special member value for a null key, reporting key type NULL_KEY with "##" as both
 * key and filter value.
 */
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.provider.obj.member.value.special;
using dramevel.ip.bi.bics.poly.provider.type;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.value.special
{
    public class MokuMemberValueNullEscapedKey : AbstractMokuMemberValueSpecial
    {
        [LineNumberTable(5)]
        public MokuMemberValueNullEscapedKey() {
        }

        public override string getKey() {
            return "##";
        }

        [LineNumberTable(14)]
        public override MemberKeyType getKeyType() {
            return MemberKeyType.NULL_KEY;
        }

        public override string getFilterValue() {
            return "##";
        }

        public override string getSpecialValueIdentifier() {
            // The identifier is the key with a leading backslash added.
            return "\\##";
        }

    }
}
