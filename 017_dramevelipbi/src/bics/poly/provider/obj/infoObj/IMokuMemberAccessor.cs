/*
 * Extends IMokuPresentable and advanced literal support with a MokuMemberRequestBuilder factory,
 * the MokuAccessMode in use, and a get and set pair for a cached MokuMemberCollection.
 */
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.poly.provider.conn.request.member;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.type;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj
{
    public interface IMokuMemberAccessor : IMokuPresentable, IProviderInfoObjectAdvancedLiteralSupport
    {
        MokuMemberRequestBuilder newRequest();
        MokuAccessMode getMokuMemberAccessMode();
        MokuMemberCollection getCachedCollection();
        void setCachedCollection(MokuMemberCollection mmc);
    }
}
