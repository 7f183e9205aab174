/*
 * Extends the query-view characteristic contract with a check for whether the characteristic is a
 * structure. It also adds one call that builds an IProviderInfoObjectMember from a hierarchy,
 * member and presentation accessors, an RFC structure and table, a flag and a presentation type.
 */
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
    public interface IProviderQvCharacteristicBase : IProviderQvCharacteristic
    {
        bool isStructure();
        /// <summary>
        /// The signature does not say which arguments may be null or what the bool selects. Check
        /// the implementing class before passing null or reordering these arguments.
        /// </summary>
        IProviderInfoObjectMember addMember(ProviderHierarchy ph, MemberAccessor ma, MemberPresentationAccessor mpa, IRfcStructure irs, IRfcTable irt, bool b, PresentationType pt);
    }
}
