/*
 * Models a design-time structure as a characteristic backed by a provider structure. The
 * constructor asks the provider for its structure members, builds one consumer member per provider
 * member through createMember and stores each in the inherited members map, keyed by the provider
 * member. getMembers later rebuilds an ordered, locked list by walking the provider's members
 * again and looking each one up in that map. Node members are tied to the fixed form of the
 * assigned hierarchy, and structures report no dimension. A per-structure counter hands out
 * sequential member ids starting at 1.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.cube;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model {
    [global::IKVM.Attributes.Implements(new string[] {
                "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtStructure"})]
    public class DtStructure : global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtCharacteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtStructure,
        global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject,
        global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDtObjectWithCapabilities {
        
        // Holds the last member id handed out, not the next one. It is 0 until getNewMemberId is
        // first called, so issued ids run 1, 2, 3 and so on.
        private int memberIdCounter;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(75)]
        public virtual int getNewMemberId() {
            // Increments first and then returns the new value. For example, a counter at 0 becomes
            // 1 and 1 is returned; the next call returns 2.
            int newMemberId = this.memberIdCounter + 1;
            this.memberIdCounter = newMemberId;
            return newMemberId;
        }
        
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    34, 112, 149})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember createMember(global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember providerMember) {
            // Called from the constructor for every provider member. A node-typed provider member
            // becomes a DtStructureNode linked to this structure's assigned hierarchy, which is
            // the fixed hierarchy or null, cast to DtHierarchy. Any other member becomes a plain
            // DtStructureMember, so the provider member must then implement
            // IProviderDtStructureMember.
            if (providerMember.getType().isNode()) {
                return new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy.DtStructureNode(this, (DtHierarchy) this.getAssignedHierarchy(), ((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode)(object)
                                providerMember));
            }
            return new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtStructureMember(this, ((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructureMember)(object)
                            providerMember));
        }
        
        // This and the following interface members forward to the public virtual methods, so calls
        // through the interfaces reach any overrides, including the fixed-hierarchy and
        // null-dimension overrides below. The only change they make is the return type.
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchy dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtStructure.getAssignedHierarchy() {
            // The overridden getAssignedHierarchy returns a DtHierarchyBase, which is cast here to
            // the IDtHierarchy type this interface requires.
            return (IDtHierarchy) this.getAssignedHierarchy();
        }
        
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.cube.IDtDimension dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic.getDimension() {
            // Resolves to the override below, so interface callers also get null for a structure.
            return this.getDimension();
        }
        
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchyBase dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic.getAssignedHierarchy() {
            return this.getAssignedHierarchy();
        }
        
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchy dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic.getHierarchy(string hierarchyName) {
            return this.getHierarchy(hierarchyName);
        }
        
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic.getSelectionState() {
            return this.getSelectionState();
        }
        
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic.getSelectionSpace() {
            return this.getSelectionSpace();
        }
        
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeContainer.getMemberAccessAttributes() {
            return this.getMemberAccessAttributes();
        }
        
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor.getMember(string memberName) {
            return this.getMember(memberName);
        }
        
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor.getMember(string memberName, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
            return this.getMember(memberName, presentation);
        }
        
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    42, 107, 142})]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy.DtHierarchyBase getAssignedHierarchy() {
            // Reads the base hierarchy twice. It returns that hierarchy's fixed hierarchy, or null
            // when the base has no hierarchy assigned, so callers must handle null.
            if (base.getAssignedHierarchy() != null) {
                return base.getAssignedHierarchy().getFixHierarchy();
            }
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtDimension getDimension() {
            // A structure belongs to no dimension, so this always returns null, whatever the base
            // class would have returned.
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    159, 170, 234, 61, 199, 113, 120, 52,
                    168})]
        internal DtStructure(dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube cube, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructure providerStructure) : 
                base(cube, ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristic)(object)
                                providerStructure)) {
            // Starts the id sequence so that the first getNewMemberId call yields 1.
            this.memberIdCounter = 0;
            // providerObject is filled by the base constructor, which runs first, so it can be
            // read here. Each provider member becomes the key for its consumer counterpart, and
            // that mapping is what getMembers and getMember(IProviderDtStructureMember) look up
            // later.
            global::java.util.List providerMembers = ((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructure)(object)
                            this.providerObject).getMembers();
            global::java.util.Iterator iterator = providerMembers.iterator();
            while (iterator.hasNext()) {
                global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructureMember providerMember = ((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructureMember)(object)
                                iterator.next());
                // createMember runs while the object is still being constructed. It reads
                // getAssignedHierarchy, which relies on state the base constructor has already set
                // up.
                this.members.put(((object)
                                providerMember), ((object)
                                this.createMember(providerMember)));
            }
        }
        
        public override bool isStructure() {
            // Marks this characteristic as a structure so that callers can tell it apart from
            // other characteristics.
            return true;
        }
        
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    159, 189, 114, 119, 120, 56, 168, 103})]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public)]
        [global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataac" +
            "cess/consumer/impl/designtime/model/IDtStructureMemberInternal;>;")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers() {
            global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember providerMember;
            // The list of members to return comes from the provider's member-accessor
            // getMembers(0), not from the structure-member list used in the constructor. The
            // returned order and contents therefore follow this call.
            global::java.util.List providerMembers = ((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor)(global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristic)(object)
                            this.providerObject).getMembers(0);
            // A new list, sized to the provider count, is built on every call and bound to the
            // application's session anchor. Changes to the returned list cannot reach the internal
            // map.
            global::dramevel.ip.bi.@base.application.@base.IModifiableListBase memberList = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((global::dramevel.ip.bi.@base.service.session.ISessionBoundObject)getApplication()).getSessionAnchor(), providerMembers.size());
            global::java.util.Iterator iterator = providerMembers.iterator();
            while (iterator.hasNext()) {
                // Each provider member is mapped back to the consumer member created in the
                // constructor. For example, provider members [A, B] produce [member(A), member(B)]
                // in the same order.
                providerMember = ((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember)(object)iterator.next());
                ((global::dramevel.ip.bi.@base.application.@base.IModifiableList)memberList).add(((object)(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.IDtStructureMemberInternal)(object)
                                this.members.get(((object)
                                            providerMember))));
            }
            // The list is locked before it is returned so that callers cannot add to it or remove
            // from it.
            memberList.setLocked(true);
            return memberList;
        }
        
        [global::IKVM.Attributes.LineNumberTable(58)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool containsKeyFigures() {
            // Passes the question straight to the provider structure; this class keeps no state of
            // its own for it.
            return ((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructure)(object)
                        this.providerObject).containsKeyFigures();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(62)]
        internal virtual dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructure getProviderStructure() {
            // Gives typed access to the provider object, which this class always sets from an
            // IProviderDtStructure.
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructure)(object)
                        this.providerObject);
        }
        
        [global::IKVM.Attributes.LineNumberTable(66)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.IDtStructureMemberInternal getMember(dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructureMember providerMember) {
            // Looks up the consumer member that the constructor created for this provider member
            // and casts it to the internal member interface.
            return ((dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.IDtStructureMemberInternal)(object)
                        this.members.get(((object)
                                        providerMember)));
        }

        internal virtual int getMaxInternalMemberId() {
            // Because ids are issued in order from 1, the last issued id is also the highest one.
            // It returns 0 when no id has been issued yet.
            return this.memberIdCounter;
        }
    }
}
