/*
 * Represents one member of a characteristic by a numeric id, derives its member type from that id,
 * and identifies the member by the id plus the owning characteristic's id. The report-to-report
 * calls act only when the service behind the characteristic is a ProviderSelectionObject.
 * Otherwise they answer false, an empty list or null. A member never reports differing receivers
 * for its sub-components.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.application.service;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
    public class ProviderCharacteristicMember : ProviderInfoObjectMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, IProviderRRISender, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember
    {
        /// <summary>
        /// Id given at construction; it is returned by getId, used as the hash code, and drives
        /// getType.
        /// </summary>
        private int sid;

        public override int getId()
        {
            return sid;
        }

        public ProviderCharacteristicMember(int sid, ProviderCharacteristic characteristic)
            : base(characteristic)
        {
            this.sid = sid;
        }

        public override dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
        {
            // Negative ids give HIERARCHY_NODE, and ids from 0 up to but not including 2000000250
            // give MEMBER. At or above that value, 2000000502 gives CONDITION_OTHERS_RESULT, and
            // 2000000599, 2000000504 and 2000000501 give RESULT. Any other id gives MEMBER. For
            // example, 42 is a MEMBER and -7 is a HIERARCHY_NODE.
            return sid >= 0
                ? sid >= 2000000250
                    ? sid != 2000000502
                        ? sid == 2000000599 || sid == 2000000504 || sid == 2000000501
                            ? MemberType.RESULT
                            : sid != 2000000501
                                ? MemberType.MEMBER
                                : MemberType.CONDITION_RESULT
                        : MemberType.CONDITION_OTHERS_RESULT
                    : MemberType.MEMBER
                : MemberType.HIERARCHY_NODE;
        }

        public override string ToString()
        {
            // Joins id, name and text with a comma and a space, so a member with id 42 yields text
            // starting with "42, ".
            return new global::java.lang.StringBuilder(global::java.lang.String.valueOf(getId()))
                .append(", ")
                .append(getName())
                .append(", ")
                .append(getText())
                .ToString();
        }

        public virtual bool isRRISender()
        {
            dramevel.ip.bi.@base.application.service.ISystemService service = infoObject.getServiceBase();
            return (object)service is ProviderSelectionObject && ((ProviderSelectionObject)(object)service).isRRISender();
        }

        public virtual global::java.util.List getRRIReceivers()
        {
            dramevel.ip.bi.@base.application.service.ISystemService service = infoObject.getServiceBase();
            // Looks up receivers for this particular member on the selection object; with any
            // other service it returns the immutable empty list.
            return (object)service is ProviderSelectionObject
                ? ((ProviderSelectionObject)(object)service).getSpecificRRIReceivers(this)
                : global::java.util.Collections.EMPTY_LIST;
        }

        public virtual bool subComponentsHaveDifferentRRIReceivers()
        {
            return false;
        }

        public virtual global::java.util.List getMemberContext()
        {
            // The context is only this member, placed in a new one-element list that the caller
            // owns.
            global::java.util.ArrayList context = new global::java.util.ArrayList(1);
            context.add((object)this);
            return context;
        }

        public virtual bool isGenericRRISender()
        {
            dramevel.ip.bi.@base.application.service.ISystemService service = infoObject.getServiceBase();
            return (object)service is ProviderSelectionObject && ((ProviderSelectionObject)(object)service).isGenericRRISender();
        }

        public virtual dramevel.ip.bi.@base.application.rri.IResult processGenericRRI()
        {
            dramevel.ip.bi.@base.application.service.ISystemService service = infoObject.getServiceBase();
            if ((object)service is ProviderSelectionObject)
            {
                ((ProviderSelectionObject)(object)service).synchronizeServerState();
                return ((ProviderSelectionObject)(object)service).getGenericRRIReceiver().processRRI(this);
            }
            return null;
        }

        public override bool equals(object obj)
        {
            if (obj == (object)this)
                return true;

            // A map-retriever object is compared through its own equals. Otherwise the other value
            // must be a characteristic member with the same id whose characteristic also has the
            // same id.
            return obj is ProviderInfoObjectMemberMapRetriever
                ? ((global::java.lang.Object)obj).Equals(this)
                : obj is ProviderCharacteristicMember &&
                  ((ProviderCharacteristicMember)obj).sid == sid &&
                  ((ProviderCharacteristicMember)obj).infoObject.getId() == infoObject.getId();
        }

        public override int hashCode()
        {
            // Uses only the id, which stays consistent with equals because equal members always
            // share an id.
            return sid;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic getFocusCharacteristic()
        {
            // Returns the member's info object cast to the provider characteristic interface.
            return (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic)(object)getInfoObject();
        }
    }
}
