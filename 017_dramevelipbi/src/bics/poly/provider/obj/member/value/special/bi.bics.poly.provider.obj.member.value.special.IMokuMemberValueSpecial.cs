/*
 * Marks a member value as special by adding a string identifier on top of IMokuMemberValue.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.value.special
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue" })]
    public interface IMokuMemberValueSpecial : value.IMokuMemberValue, dramevel.ip.bi.bics.poly.api.query.member.IPolyMemberValue
    {
        string getSpecialValueIdentifier();
    }
}
