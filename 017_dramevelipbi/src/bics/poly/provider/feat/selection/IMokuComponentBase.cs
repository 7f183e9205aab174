/*
 * Extends the provider component and validation contracts with queries about the selection: a
 * single IMokuFilterableMember, an IMokuDrillable info object, and boolean flags for
 * single-member, null-member, empty-member and exclude selections.
 */
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;

namespace dramevel.ip.bi.bics.poly.provider.feat.selection {
    public interface IMokuComponentBase : IProviderComponent, IProviderComponentValidation
    {
        IMokuFilterableMember getSingleMember();
        bool isSingleMemberSelection();

        IMokuDrillable getInfoObject();

        bool isNullMemberSelection();

        bool isEmptyMemberSelection();

        bool isExclude();

    }
}
