/*
 * Fills a query-view characteristic member in the result-set cursor with data read through the
 * member and presentation accessors of its owning axis tuple element. The constructor only stores
 * the tuple element. refreshData fetches the accessors, decides whether the characteristic is a
 * structure or a plain characteristic, and finds any active hierarchy. It must run before
 * notifyAxisCursorChange, which uses the accessor it sets. On each cursor move,
 * notifyAxisCursorChange positions the member accessor on the current row, reads the member id
 * into m_sid, and then either looks the member up in the structure or derives its type and
 * presentations from the row; destroy clears every reference.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.cursor {
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java;

    public class BWProviderQvCharacteristicMemberMx : dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl.ProviderQvCharacteristicMemberMx
    {
        /// <summary>
        /// Owning tuple element; it supplies the current member row index, both accessors and the
        /// provider characteristic.
        /// </summary>
        private BWProviderRsAxisTupleElementMx m_providerTupleElement;

        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor m_memberAccessor;

        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor m_memberPresentationAccessor;

        /// <summary>
        /// Member id read from the current row by notifyAxisCursorChange; it keys the structure
        /// lookup or feeds extractMemberType.
        /// </summary>
        private int m_sid;

        /// <summary>
        /// refreshData sets exactly one of this field and m_structure, depending on isStructure,
        /// and nulls the other.
        /// </summary>
        private ProviderQvCharacteristic m_providerQvCharacteristic;

        /// <summary>
        /// Non-null only for structure characteristics; notifyAxisCursorChange branches on it.
        /// </summary>
        private ProviderQvStructure m_structure;

        /// <summary>
        /// Structure member found for m_sid; assigned only on the structure path of
        /// notifyAxisCursorChange.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember m_providerMember;

        /// <summary>
        /// Set by refreshData only when an assigned hierarchy is active; otherwise null, which
        /// skips the level lookup.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy m_providerHierarchy;

        /// <summary>
        /// Maps a member id to a member type by range and by a few fixed ids. Any negative id is a
        /// hierarchy node and ids below 2000000250 are ordinary members. 2000000502 yields
        /// CONDITION_OTHERS_RESULT, while 2000000501, 2000000504 and 2000000599 yield RESULT. Every
        /// other large id falls back to MEMBER, so -7 gives HIERARCHY_NODE and 2000000300 gives
        /// MEMBER.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 150, 103, 166, 107, 166, 107, 
        166, 127, 2, 166, 107, 166 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType extractMemberType(
            int sid)
        {
            if (sid < 0)
            {
                return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE;
            }
            else if (sid < 2000000250)
            {
                return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER;
            }
            else if (sid == 2000000502)
            {
                return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.CONDITION_OTHERS_RESULT;
            }
            else if (sid == 2000000599 || sid == 2000000504 || sid == 2000000501)
            {
                return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT;
            }
            else
            {
                return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER;
            }
        }

        /// <summary>
        /// Copies the presentation rows of the current member onto the consumer member. The member
        /// accessor gives a one-based start index and an inclusive end index, and the loop shifts
        /// them to zero-based rows, so indexFrom 3 and indexTo 5 visit rows 2, 3 and 4. A start
        /// index of 0 or less means no presentation rows, and nothing is set. The member accessor
        /// must already sit on the member's row, which notifyAxisCursorChange ensures before
        /// calling this.
        /// </summary>
        [LineNumberTable(new byte[] { 102, 108, 135, 103, 236, 69, 
        105, 140, 109, 109, 141, 112, 176, 103, 111, 165, 
        148, 137, 143, 170, 240, 39, 235, 94 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setupPresentations()
        {
            int indexFrom = m_memberAccessor.getPresentationIndexFrom();
            dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvCharacteristicMemberMx characteristicMember = getCharacteristicMember();
            if (indexFrom > 0)
            {
                int indexTo = m_memberAccessor.getPresentationIndexTo();
                for (int row = indexFrom - 1; row < indexTo; row++)
                {
                    m_memberPresentationAccessor.setRow(row);
                    dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = m_memberPresentationAccessor.getPresentation();
                    int attributeId = m_memberPresentationAccessor.getAttributeId();
                    string value = m_memberPresentationAccessor.getValue();
                    // A row flagged as continuing into the next row throws, so presentation setup
                    // stops at that member.
                    if (m_memberPresentationAccessor.getContinueValue())
                    {
                        throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException(
                            "Presentation text was escaped. Open an OSS ticket with the query, component BICS"));
                    }

                    // Attribute id 0 marks a presentation of the characteristic member itself. Any
                    // other id is resolved by id on the provider characteristic, then by name on
                    // the consumer characteristic, to reach the matching attribute member.
                    if (attributeId == 0)
                    {
                        characteristicMember.setPresentationValue(presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET, value);
                    }
                    else
                    {
                        // This cast relies on m_providerQvCharacteristic being set, which holds
                        // because this method is only reached on the non-structure path.
                        dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderAttribute providerAttribute = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderAttribute)m_providerQvCharacteristic.getAttributeById(attributeId);
                        string attributeName = providerAttribute.getName();
                        dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute = characteristicMember.getCharacteristic().getAttribute(attributeName);
                        dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvAttributeMemberMx attributeMember = characteristicMember.getAttributeMember(attribute);
                        attributeMember.setPresentationValue(presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET, value);
                    }
                }
            }
        }

        /// <summary>
        /// Supplies the provider used for the attribute members of this characteristic member.
        /// </summary>
        [LineNumberTable(103)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvAttributeMemberMx
            createAttributeMemberProvider()
        {
            return new BWProviderQvAttributeMemberMx();
        }

        /// <summary>
        /// Stores only the tuple element; the accessors and characteristic references stay null
        /// until refreshData runs.
        /// </summary>
        [LineNumberTable(new byte[] { 3, 104, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BWProviderQvCharacteristicMemberMx(BWProviderRsAxisTupleElementMx providerTupleElement)
        {
            m_providerTupleElement = providerTupleElement;
        }

        /// <summary>
        /// Drops every reference and zeros the member id; refreshData must run again before the
        /// cursor methods are used.
        /// </summary>
        public override void destroy()
        {
            m_memberAccessor = null;
            m_memberPresentationAccessor = null;
            m_sid = 0;
            m_providerTupleElement = null;
            m_providerQvCharacteristic = null;
            m_structure = null;
            m_providerMember = null;
            m_providerHierarchy = null;
        }

        /// <summary>
        /// Rereads the accessors and provider characteristic from the tuple element and rebuilds
        /// the cached structure, characteristic and hierarchy references from the consumer
        /// characteristic's current state.
        /// </summary>
        [LineNumberTable(new byte[] { 25, 113, 113, 108, 140, 107, 108, 
        103, 101, 108, 167, 135, 107, 135, 107, 103, 209 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void refreshData()
        {
            m_memberAccessor = m_providerTupleElement.getMemberAccessor();
            m_memberPresentationAccessor = m_providerTupleElement.getMemberPresentationAccessor();
            dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic
                providerCharacteristic = m_providerTupleElement.getProviderQvCharacteristic();
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = getCharacteristicMember().getCharacteristic();
            if (characteristic.isStructure())
            {
                m_structure = (ProviderQvStructure)providerCharacteristic;
                m_providerQvCharacteristic = null;
            }
            else
            {
                m_providerQvCharacteristic = (ProviderQvCharacteristic)providerCharacteristic;
                m_structure = null;
            }

            // Reset first, so a missing or inactive hierarchy leaves this null instead of keeping
            // the one from an earlier refresh.
            m_providerHierarchy = null;
            if (characteristic.isHierarchyAssigned())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy
                    hierarchy = characteristic.getHierarchy();
                if (hierarchy.isActive())
                {
                    // The active hierarchy is reached through its provider-object access to get
                    // the provider-side hierarchy used for level lookup.
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess providerAccess = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess)hierarchy;
                    m_providerHierarchy = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy)providerAccess
                        .getProviderObject();
                }
            }
        }

        /// <summary>
        /// Reads the tuple element's current member row and updates the consumer member from it.
        /// When a hierarchy is active it sets the level number first. It then sets either the
        /// structure member's key and type, or the node type, the derived member type and the
        /// presentations.
        /// </summary>
        [LineNumberTable(new byte[] { 62, 103, 108, 108, 113, 140, 107, 140, 103, 141, 102, 104, 237, 69, 107, 156, 
            107, 191, 6, 109, 114, 109, 104, 101, 113, 109, 104, 107, 134 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void notifyAxisCursorChange(
            int newIndex,
            int delta)
        {
            dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvCharacteristicMemberMx characteristicMember = getCharacteristicMember();
            int memberIndex = m_providerTupleElement.getMemberIndex();
            m_memberAccessor.setRow(memberIndex);
            m_sid = m_memberAccessor.getMemberId();
            int level = m_memberAccessor.getLevel();
            if (m_providerHierarchy != null)
            {
                m_memberAccessor.getParentMemberId();
                // A negative level skips the lookup, and a level the hierarchy returns null for
                // leaves the level number unchanged.
                if (level >= 0)
                {
                    dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel providerLevel = m_providerHierarchy
                        .getLevel(level);
                    if (providerLevel != null)
                    {
                        int levelNumber = providerLevel.getLevelNumber();
                        getCharacteristicMember().setLevelNumber(levelNumber);
                    }
                }
            }

            // Structure members come from the structure by sid, and a missing one throws with the
            // sid in the message. The key presentation is the member name, and the type comes from
            // the structure member rather than from extractMemberType.
            if (m_structure != null)
            {
                m_providerMember = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember)m_structure
                    .getMember(m_sid);
                if (m_providerMember == null)
                {
                    throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException(
                        new java.lang.StringBuilder("No structure member found for sid: ").append(m_sid).ToString()));
                }

                string memberName = m_providerMember.getName();
                characteristicMember.setPresentationValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY,
                    dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET, memberName);
                dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType structureMemberType = m_providerMember.getType();
                characteristicMember.setType(structureMemberType);
            }
            else
            {
                // The default presentation type is set before setupPresentations writes its
                // RESULT_SET values.
                int nodeTypeId = m_memberAccessor.getNodeTypeId();
                characteristicMember.setNodeTypeId(nodeTypeId);
                dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType = extractMemberType(m_sid);
                characteristicMember.setType(memberType);
                characteristicMember.setDefaultPresentationType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
                setupPresentations();
            }
        }

        /// <summary>
        /// Positions the member accessor on the current row and has the provider characteristic add
        /// a member built from both accessors and their tables, then returns that member. It uses
        /// m_providerQvCharacteristic, which refreshData sets only for non-structure
        /// characteristics.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 142, 108, 140, 127, 26 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember
            getProviderInfoObjectMember()
        {
            int memberIndex = m_providerTupleElement.getMemberIndex();
            m_memberAccessor.setRow(memberIndex);
            dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember providerMember = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember)m_providerQvCharacteristic
                .addMember((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchy)null, m_memberAccessor, m_memberPresentationAccessor,
                (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)m_memberAccessor.getTable(),
                m_memberPresentationAccessor.getTable(),
                dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
            return providerMember;
        }

        /// <summary>
        /// Forwards to createAttributeMemberProvider under the name and signature given in NameSig;
        /// it is hidden from editors and adds no behaviour of its own.
        /// </summary>
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [NameSig(
        "createAttributeMemberProvider", "()Ldramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvAttributeMemberMx;")]
        public virtual dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvAttributeMemberMx
        __nacd5435048052d65def93a82()
        {
            return createAttributeMemberProvider();
        }
    }
}
