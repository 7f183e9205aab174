/*
 * Defines an attribute that is both an IMokuInfoObject and an IPolyAttribute, with query-view,
 * semantic-type, special-key and presentation support. It links back to an
 * IMokuDimensionNotBlended and exposes an integer index. It also redeclares the special-key
 * getters so that they return IMokuAttributeMember.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.member.attribute;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute
{
    public interface IMokuAttribute : IMokuInfoObject, IProviderQvAttribute, IProviderInfoObjectSemanticalTypeSupport,
        IMokuSpecialKeyMembersAccessor, IPolyAttribute, IProviderQvPresentationSupport
    {
        IMokuDimensionNotBlended getDimension();

        List getMembers();

        IMokuAttributeMember getNullMember();

        IMokuAttributeMember getEmptyMember();

        IMokuAttributeMember getSpecialKeyMember(string memberKey);

        int getIndex();
    }

}
