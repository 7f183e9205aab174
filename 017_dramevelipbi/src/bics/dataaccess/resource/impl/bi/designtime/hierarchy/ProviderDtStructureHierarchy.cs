/*
 * Presents a structure as a design-time hierarchy. Its root nodes are the structure's members that
 * have no parent; they are collected on first request and cached. Member lookups, the name and the
 * selection capabilities are delegated to the wrapped structure. The level objects, one for each
 * level from 0 through maxLevel, are built once in the constructor. The object returns itself as
 * its fixed hierarchy and null as its variable hierarchy, and it returns null for version and
 * validity dates. Calls made through the interfaces reach the public getters through forwarding
 * methods.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using System.ComponentModel;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy {
    [Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy", 
        "dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor"
    }), Signature("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtObject;Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/hierarchy/IProviderDtHierarchy;Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMemberAccessor<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;")]
    public partial class ProviderDtStructureHierarchy : ProviderDtObject, IProviderDtHierarchy, IProviderDtInfoObjectMemberAccessor {
        // One ProviderDtStructureLevel per level index, so it holds maxLevel + 1 entries. It is
        // filled only in the constructor and getLevels returns this same list.
        internal java.util.List levels;

        // Stays null until getRootNodes first runs, then caches the parentless members. Members
        // added to the structure later are not picked up.
        internal java.util.List roots;

        // Wrapped structure that supplies members, the hierarchy name, node types and selection
        // capabilities.
        internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtStructure structure;

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtStructureMember;>;"), LineNumberTable(new byte[] {
            50, 107, 109, 127, 3, 107, 
            13, 232, 70
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getRootNodes() {
            // The list is built only on the first call, and every later call returns the same
            // instance, so a caller that modifies the returned list changes the cache.
            if (this.roots == null) {
                this.roots = new ArrayList(10);
                Iterator iterator = this.structure.getMembers().iterator();
                while (iterator.hasNext()) {
                    ProviderDtStructureMember providerDtStructureMember = (ProviderDtStructureMember)iterator.next();
                    // A member without a parent is a top node. For example, members A, B (parent
                    // A) and C give roots [A, C], in the structure's member order.
                    if (!providerDtStructureMember.hasParent()) {
                        this.roots.add(providerDtStructureMember);
                    }
                }
            }
            return this.roots;
        }

        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtComponent;I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;"), LineNumberTable((ushort)138), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getMembers(IProviderDtComponent selection, int maxMembers) {
            // Both the selection and maxMembers are ignored, so the result is always an empty
            // list. The one-argument selection overload also ends here.
            return Collections.emptyList();
        }

        [LineNumberTable((ushort)118), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IProviderDtCharacteristicMember getMember(string name) {
            // Delegates the lookup by name to the structure and casts the result. What an unknown
            // name yields depends on structure.getMember.
            return (IProviderDtCharacteristicMember)this.structure.getMember(name);
        }

        // The structure hierarchy serves as its own fixed hierarchy.
        public virtual ProviderDtStructureHierarchy getFixHierarchy() {
            return this;
        }

        public virtual ProviderDtVariableHierarchy getVariableHierarchy() {
            return null;
        }

        [LineNumberTable(new byte[] {
            159, 182, 105, 103, 110, 103, 
            50, 168
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public ProviderDtStructureHierarchy(ProviderDtStructure structure, IRfcStructure metaData, int maxLevel) : base(metaData) {
            // metaData goes to the base constructor and is later read through this.metaData by
            // getInitialDrillLevel.
            this.structure = structure;
            this.levels = new ArrayList(maxLevel + 1);
            // Levels run from 0 through maxLevel inclusive, so maxLevel 2 gives levels 0, 1 and 2.
            // A maxLevel of -1 gives an empty list, and anything lower gives a negative ArrayList
            // capacity, which Java rejects with IllegalArgumentException.
            for (int i = 0; i <= maxLevel; i++) {
                this.levels.add(new ProviderDtStructureLevel(i));
            }
        }

        public virtual bool isActive() {
            return true;
        }

        public virtual string getVersion() {
            return null;
        }

        [LineNumberTable((ushort)60), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getHierarchyName() {
            return this.structure.getName();
        }

        public virtual Date getValidFrom() {
            return null;
        }

        public virtual Date getValidTo() {
            return null;
        }

        [LineNumberTable((ushort)75), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getInitialDrillLevel() {
            // The metadata value counts from one but the result counts from zero: a stored 3
            // yields drill level 2, and a stored 0 yields -1.
            return this.metaData.getInt("STRUCTURE_HRY_DRILL_LEVEL") - 1;
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/hierarchy/ProviderDtStructureLevel;>;")]
        public virtual List getLevels() {
            return this.levels;
        }

        public virtual bool isVariableHierarchy() {
            return false;
        }

        [Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtStructureMember;>;"), LineNumberTable((ushort)113), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getNodes(int drillLevel) {
            // drillLevel is ignored, so every level returns the same cached root nodes as
            // getRootNodes.
            return this.getRootNodes();
        }

        [Signature("(Ljava/util/List<Ljava/lang/String;>;)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;"), LineNumberTable((ushort)123), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getMembers(List names) {
            return this.structure.getMembers(names);
        }

        [Signature("(I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;"), LineNumberTable((ushort)128), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getMembers(int maxMembers) {
            return this.structure.getMembers(maxMembers);
        }

        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtComponent;)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;"), LineNumberTable((ushort)133), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getMembers(IProviderDtComponent selection) {
            // Passes 0 as maxMembers to the two-argument overload, which returns an empty list.
            return this.getMembers(selection, 0);
        }

        [LineNumberTable((ushort)143), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IProviderDtSelectionCapabilities getMemberAccessSelectionCapabilities() {
            return this.structure.getMemberAccessSelectionCapabilities();
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtStructure;>;"), LineNumberTable((ushort)148), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getNodeTypes() {
            // The only node type is the wrapped structure itself.
            return Collections.singletonList(this.structure);
        }

        public virtual bool supports(CapabilityBase capability) {
            // Reports no support for any capability, matching the empty list from
            // getSupportedCapabilities.
            return false;
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/ProviderMdHierarchyCapability;>;"), LineNumberTable((ushort)158), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getSupportedCapabilities() {
            return Collections.emptyList();
        }

        [LineNumberTable((ushort)1), EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public), MethodImpl(MethodImplOptions.NoInlining), NameSig("getMember", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember;")]
        public virtual IProviderDtInfoObjectMember __n839df2e714f61d88f0e438f7(string s) {
            return this.getMember(s);
        }

        [LineNumberTable((ushort)1), EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public), MethodImpl(MethodImplOptions.NoInlining), NameSig("getFixHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy;")]
        public virtual IProviderDtHierarchy __n2e5316021545a137a3484d17() {
            return this.getFixHierarchy();
        }

        [LineNumberTable((ushort)1), EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public), MethodImpl(MethodImplOptions.NoInlining), NameSig("getVariableHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtVariableHierarchy;")]
        public virtual IProviderDtVariableHierarchy __nae267f90cb37127dba11d3ad() {
            return this.getVariableHierarchy();
        }

        [HideFromJava]
        IProviderDtVariableHierarchy IProviderDtHierarchyBase.getVariableHierarchy() {
            return this.__nae267f90cb37127dba11d3ad();
        }

        [HideFromJava]
        IProviderDtHierarchy IProviderDtHierarchyBase.getFixHierarchy() {
            return this.__n2e5316021545a137a3484d17();
        }

        [HideFromJava]
        IProviderDtInfoObjectMember IProviderDtInfoObjectMemberAccessor.getMember(string a) {
            return this.__n839df2e714f61d88f0e438f7(a);
        }
    }
}
