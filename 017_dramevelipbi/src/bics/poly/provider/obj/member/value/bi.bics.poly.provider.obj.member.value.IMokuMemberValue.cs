/*
 * Extends the API member value with a key, a filter value, a presentation-dependent value and the
 * key type.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.value
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.query.member.IPolyMemberValue" })]
    public interface IMokuMemberValue : dramevel.ip.bi.bics.poly.api.query.member.IPolyMemberValue
    {
        string getKey();

        string getFilterValue();

        string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);

        dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType();
    }
}
