/*
 * Represents an attribute of a characteristic as a selector info object whose members are read
 * through its owning attribute container. It reports no capabilities or segment characteristics,
 * lazily builds a requested member-access presentation list and listens to it, and looks up
 * members by SID through a reusable map key. When a backend member-read function is configured, it
 * fills in the characteristic and attribute names and, for the members function, checks that the
 * system supports searching over attributes. New members are created by the container and then
 * also registered on this attribute.
 */
using System;

using java.util;

using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.resource.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
    public class ProviderAttribute : ProviderInfoObject, IProviderAttribute
    {
        /// <summary>
        /// Owning container; its name is sent as the characteristic name, and it creates the
        /// members added here.
        /// </summary>
        internal ProviderAttributeContainer attributeContainer;
        protected internal bool attributesInitialized;
        protected internal IRequestedPresentationListBase requestedPresentations;

        public ProviderAttribute(ISystemService service, IRfcStructure metaData, IRfcStructure state, ProviderAttributeContainer attributeContainer, int abapVersion) : base(service, metaData, state, abapVersion)
        {
            attributesInitialized = false;
            this.attributeContainer = attributeContainer;
        }

        public virtual List getSegmentCharacteristics()
        {
            return Collections.EMPTY_LIST;
        }

        public override List getMemberAccessPresentations()
        {
            // Built once on first call: the supported presentations are loaded first if absent,
            // because the requested list is derived from them and from the state structure's
            // member-access presentation field; this object then registers for list-change events.
            if (requestedPresentations == null)
            {
                if (supportedPresentations == null)
                {
                    getPresentations();
                }

                requestedPresentations = RequestedPresentationList.createRequestedPresentationList(getSessionAnchor(), this, supportedPresentations, state, "MEMBER_ACCESS_PRESENTATION", false);
                requestedPresentations.registerEventListener(EventTypes.LIST_CHANGED, this);
            }
            return requestedPresentations;
        }

        public virtual List getSegmentMdCharacteristics()
        {
            return Collections.EMPTY_LIST;
        }

        public override bool supports(CapabilityBase capability)
        {
            return false;
        }

        public override List getSupportedCapabilities()
        {
            return Collections.EMPTY_LIST;
        }

        public override IProviderInfoObjectMember getMember(int sid)
        {
            // The SID is written into the shared mapRetriever key before the map lookup, so the
            // lookup matches on SID alone.
            mapRetriever.setSid(sid);
            return (IProviderInfoObjectMember)membersMap.get(mapRetriever);
        }

        protected internal override IProviderInfoObjectMember createMember(ProviderHierarchy hiearchy, int sid, int parentId, int nodeTypeId, int level)
        {
            // Hierarchy, parent, node type and level are ignored; an attribute member is built
            // from just its SID and this owner.
            return new ProviderAttributeMember(sid, this);
        }

        protected internal override void configureGetMemberPresentations(IRfcFunction function)
        {
            IRfcStructure importParameter = function.getImportingParameters();
            importParameter.set("I_CHARACTERISTIC_NAME", attributeContainer.getName());
            // Only the members function gets the capability check; a missing capability service is
            // treated the same as an unsupported capability, and both throw
            // UnsupportedOperationException. Any other function just receives the attribute name.
            if (function.getName().Equals("BICS_PROV_GET_MEMBERS"))
            {
                importParameter.set("I_ATTRIUTBE_NAME", getName());
                ICapabilityService capabilityService = service.getSystemDescription().getCapabilityService();

                if (capabilityService != null)
                {
                    int supportSearchOverAttributes = capabilityService.isSupported((SystemCapability)BWProviderCapability.SELECTOR_SEARCH_OVER_ATTRIBUTES) ? 1 : 0;

                    if (supportSearchOverAttributes == 0)
                    {
                        throw new java.lang.UnsupportedOperationException("Search over attributes is not supported by the backend");
                    }
                }
                else
                {
                    throw new java.lang.UnsupportedOperationException("Search over attributes is not supported by the backend");
                }
            }
            else
            {
                importParameter.set("I_ATTRIBUTE_NAME", getName());
            }
        }

        public virtual IProviderInfoObjectMember addMember(ProviderHierarchy hierarchy, MemberAccessor memberAccessor, MemberPresentationAccessor memberPresentationAccessor, IRfcStructure member, IRfcTable memberPresentation)
        {
            // The hierarchy argument is replaced by null and the presentation type is fixed to
            // member access; the container creates the member, which is then also added to this
            // attribute's own members.
            IProviderInfoObjectMember newMember = attributeContainer.addMember((ProviderHierarchy) null, memberAccessor, memberPresentationAccessor, member, memberPresentation, PresentationType.MEMBER_ACCESS);
            addMember(newMember);
            return newMember;
        }

        /// <summary>
        /// Returns true on every call.
        /// </summary>
        public override bool synchronizeServerStateForMembersAccess()
        {
            return true;
        }
    }
}
