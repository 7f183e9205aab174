/*
 * Gathers provider member-access, literal, caching, session, event, poly and presentation
 * contracts into one info-object type. On top of them it adds access to an IMokuQueryView and an
 * IMokuPresentable. Members come back either singly, as an IMokuMember looked up by string key, or
 * as untyped lists from seven getMembers overloads.
 */
using java.util;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.qv;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj
{
    public interface IMokuInfoObject : IProviderMemberAccessSupport, IProviderInfoObjectAdvancedLiteralSupport,
        IProviderMemberAccessCacheSupport, IProviderInfoObject, ISessionBoundObject, IEventListener, IPolyInfoObject,
        IMokuPresentable
    {
        IMokuQueryView getQueryView();

        /// <summary>
        /// The interface already extends IMokuPresentable itself; the contract does not say whether
        /// this getter returns the same object or another one.
        /// </summary>
        IMokuPresentable getPresentable();

        IMokuMember getMember(string memberKey);
        List getMembers();
        /// <summary>
        /// requestMode is a plain int whose allowed values are not defined in this contract.
        /// </summary>
        List getMembers(int requestMode);
        List getMembers(List attributes);
        List getMembers(IProviderComponent component);
        List getMembers(IProviderComponent component, int requestMode);
        /// <summary>
        /// The component-based overloads build up in steps: component alone, then with requestMode,
        /// then with an IProviderSelection, and finally with both.
        /// </summary>
        List getMembers(IProviderSelection selection, IProviderComponent component);
        List getMembers(IProviderSelection selection, IProviderComponent component, int requestMode);
    }
}
