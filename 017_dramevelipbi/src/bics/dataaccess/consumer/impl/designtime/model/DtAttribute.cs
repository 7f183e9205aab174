/*
 * Represents one attribute of a design-time cube on the consumer side. It is built from a provider
 * attribute and tied to the container it belongs to. The constructor hands the cube and the
 * provider attribute to DtInfoObject, then records the container. Consumer members are produced in
 * two ways: createMember picks a literal or an attribute member class from the provider member's
 * type, while getMember(IProviderDtAttributeMember) builds attribute members lazily and caches
 * them in the inherited members map, so each provider member maps to one consumer object. Nearly
 * all remaining members pass straight through to DtInfoObject, some adding a cast to a narrower
 * return type.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.util;
using IKVM.Attributes;

using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model{

    /// <summary>
    /// Implements IDtAttribute on top of DtInfoObject. The Signature attribute binds DtInfoObject's
    /// generic arguments to the provider attribute and provider attribute member types, which is
    /// why members below cast to those provider interfaces.
    /// </summary>
    [Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtInfoObject<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttribute;Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttributeMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtAttribute;")]
    [Implements(new String[] {"dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttribute"})]
    public class DtAttribute : DtInfoObject, IDtAttribute {
        // Container this attribute belongs to. It is written only by the constructor and read only
        // by getAttributeContainer, so it keeps whatever the caller passed, null included.
        private IDtAttributeContainer container;


        [LineNumberTable(new byte[] {159, 163, 106, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DtAttribute(DtCube a, IDtAttributeContainer b, IProviderDtAttribute c) : base(a, c)
        {
            // Assigned only after base(a, c) has completed, so for the whole of the DtInfoObject
            // constructor this field is still null.
            this.container = b;
        }

        // Exposes the inherited members map under the same name. getMember below uses it as a
        // cache keyed by the provider member object, relying on that object's equals and hashCode,
        // so two provider members that compare equal share one DtAttributeMember.
        [HideFromReflection]
        protected internal Map members{
            [HideFromJava]
            get{
                return base.members;
            }
        }

        [LineNumberTable(new byte[] {159, 189, 112, 143})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;)Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtInfoObjectMember<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;>;")]
        protected internal override IDtInfoObjectMember createMember(IProviderDtInfoObjectMember providerMember)
        {
            // Only LITERAL_MEMBER yields a DtLiteralMember; every other member type is treated as
            // an attribute member. Each branch casts the provider member to the matching provider
            // interface, so a provider member that does not implement it makes the cast throw
            // InvalidCastException. The new member is returned but not stored in the members map
            // here.
            if (providerMember.getType() == MemberType.LITERAL_MEMBER)
                return new DtLiteralMember(this, (IProviderDtLiteralMember) providerMember);
            return new DtAttributeMember(this, (IProviderDtAttributeMember) providerMember);
        }

        // Returns the container passed to the constructor as is, with no lookup.
        public virtual IDtAttributeContainer getAttributeContainer() => this.container;

        [LineNumberTable(new byte[] {159, 179, 114, 102, 104, 142})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual DtAttributeMember getMember(IProviderDtAttributeMember providerMember)
        {
            // Lookup-or-create. java.util.Map.get returns null for an absent key, which triggers
            // building and storing a new DtAttributeMember, so later calls with the same provider
            // member return that same instance. If the map already holds an object of another
            // class under this key, this cast throws InvalidCastException; a stored null is
            // treated as absent.
            DtAttributeMember member = (DtAttributeMember) this.members.get((object) providerMember);
            if (member == null)
            {
                member = new DtAttributeMember(this, providerMember);
                // Storing before returning is what makes the cache work; without this put every
                // call would return a new, distinct member object.
                this.members.put((object) providerMember, (object) member);
            }
            return member;
        }

        // Passes through to DtInfoObject.getMember(name, presentation). This and the following
        // Bridge/Synthetic overrides add no behaviour of their own and are kept out of editor
        // completion by EditorBrowsableState.Never.
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override IDtInfoObjectMember getMember(string name, Presentation presentation)
        {
            return base.getMember(name, presentation);
        }

        // Name-only lookup, resolved entirely by the base class.
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override IDtInfoObjectMember getMember(string name)
        {
            return base.getMember(name);
        }

        // Lookup by the wider provider member interface, handled by the base class; it does not go
        // through the lookup-or-create code shown in this class.
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDtInfoObjectMember getMember(IProviderDtInfoObjectMember ipdiom)
        {
            return base.getMember(ipdiom);
        }

        // Returns base.getMemberAccessPresentations() typed as IRestrictedModifiableListBase. The
        // NameSig attribute binds this oddly named method to getMemberAccessPresentations with
        // that return type.
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [NameSig("getMemberAccessPresentations", "()Ldramevel.ip.bi.bics.dataaccess.base.IRestrictedModifiableListBase;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual IRestrictedModifiableListBase __na4f13627b906654ffb150f42()
        {
            return base.getMemberAccessPresentations();
        }

        // Supported member access modes come straight from the base class as an unmodifiable list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override IUnmodifiableList getSupportedMemberAccessModes()
        {
            return base.getSupportedMemberAccessModes();
        }

        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getBaseInfoObjectName()
        {
            return base.getBaseInfoObjectName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override IApplicationBase getApplication()
        {
            return base.getApplication();
        }

        // The two createSelectionComponent overloads differ only in their input, a provider
        // component or a Selection.ComponentType, and both defer to the base class.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override IDtComponent createSelectionComponent(IProviderDtComponent ipdc)
        {
            return base.createSelectionComponent(ipdc);
        }

        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDtComponent createSelectionComponent(Selection.ComponentType sct)
        {
            return base.createSelectionComponent(sct);
        }

        // Capability checks are answered by the base class; this override does not change the
        // answer.
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool supports(DesignTime.DesignTimeCapability dtdtc)
        {
            return base.supports(dtdtc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public override List getPresentations()
        {
            return base.getPresentations();
        }

        // Narrows getMemberAccessSelectionCapabilities to DtSelectionCapabilities. A null result
        // passes through as null, but any object of another class makes the cast throw
        // InvalidCastException.
        [NameSig("getMemberAccessSelectionCapabilities", "()Ldramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSelectionCapabilities;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual DtSelectionCapabilities __nabc133dee23973bfe43a6e7b()
        {
            return (DtSelectionCapabilities) base.getMemberAccessSelectionCapabilities();
        }

        // This and the other getMembers overloads down to the parameterless one forward their
        // component and axis arguments unchanged; axisOrdinal is not checked here.
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override IUnmodifiableList getMembers(IDtComponent idc, int axisOrdinal)
        {
            return base.getMembers(idc, axisOrdinal);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override IUnmodifiableList getMembers(List axis)
        {
            return base.getMembers(axis);
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override IUnmodifiableList getMembers(IDtComponent idc)
        {
            return base.getMembers(idc);
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public override IUnmodifiableList getMembers(int axisOrdinal)
        {
            return base.getMembers(axisOrdinal);
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IUnmodifiableList getMembers()
        {
            return base.getMembers();
        }

        // The member value type is whatever the base class reports.
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
        {
            return base.getMemberValueType();
        }

        // Both getMemberByIdentifier overloads, by member type plus key array or by a single
        // string, are resolved by the base class.
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override IDtInfoObjectMember getMemberByIdentifier(MemberType mt, String[] sarr)
        {
            return base.getMemberByIdentifier(mt, sarr);
        }

        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDtInfoObjectMember getMemberByIdentifier(String s)
        {
            return base.getMemberByIdentifier(s);
        }

        // NameSig binds this override to toString as well, so both names reach base.ToString().
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [NameSig("toString", "()Ljava.lang.String;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override String ToString()
        {
            return base.ToString();
        }

        // Returns s with whatever key casing the base class applies; this class adds no casing
        // rule.
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override String applyMemberKeyCasing(String s)
        {
            return base.applyMemberKeyCasing(s);
        }

        // The default access mode, and through the overrides below the current mode and its
        // setter, all use base state; this class keeps no access mode of its own.
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IMemberAccessMode getDefaultMemberAccessMode()
        {
            return base.getDefaultMemberAccessMode();
        }

        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override String getInputStringForMember(IDtInfoObjectMember idiom)
        {
            return base.getInputStringForMember(idiom);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        public override IMemberAccessMode getMemberAccessMode()
        {
            return base.getMemberAccessMode();
        }

        // Same narrowing pattern as above: the base sorting is cast to DtSorting, so null passes
        // through and any other class throws.
        [NameSig("getMemberAccessSorting", "()Ldramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSorting;")]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual DtSorting __n9324d109e79d12dbfbaa2964()
        {
            return (DtSorting) base.getMemberAccessSorting();
        }

        // Cast counterpart of the getRuntimeSorting override near the end of the class, which
        // returns the same base result typed as IDtSorting.
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("getRuntimeSorting", "()Ldramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSorting;")]
        public virtual DtSorting __n3cdaba231a12853af5d89bf3()
        {
            return (DtSorting) base.getRuntimeSorting();
        }

        // Whether member access modes are supported is decided by the base class.
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool supportsMemberAccessModes()
        {
            return base.supportsMemberAccessModes();
        }

        [NameSig("createMember", "(Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember;)Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember;")]
        [Modifiers(Modifiers.Protected | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual IDtInfoObjectMember __n6ca609e0eb7e92b01bb7fa29(IProviderDtInfoObjectMember ipdiom)
        {
            // Calls this.createMember rather than base.createMember, so virtual dispatch reaches
            // the override above, and literal provider members still come out as DtLiteralMember
            // through this entry point.
            return this.createMember(ipdiom);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public override void setMemberAccessMode(IMemberAccessMode imam)
        {
            // Stores the mode through the base class; it is read back by getMemberAccessMode.
            base.setMemberAccessMode(imam);
        }

        // Runtime presentations come from the base class, separately from getPresentations.
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List getRuntimePresentations()
        {
            return base.getRuntimePresentations();
        }

        // Compound status is reported by the base class.
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isCompound()
        {
            return base.isCompound();
        }

        // The cube is held and returned by the base class; this class stores only the container.
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override DtCube getCube()
        {
            return base.getCube();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("createPresentationLiteralMember", "()Ldramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtLiteralMember;")]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        public virtual DtLiteralMember __nfd8df682f42d3816ab092b51()
        {
            // Narrows base.createPresentationLiteralMember() to DtLiteralMember; the cast throws
            // if the base creates a member of another class.
            return (DtLiteralMember) base.createPresentationLiteralMember();
        }

        // Capabilities are reported by the base class; the capabilities property at the end of the
        // class gives direct read and write access to the inherited value.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public override List getCapabilities()
        {
            return base.getCapabilities();
        }



        // Returns the runtime sorting typed as the interface IDtSorting; the variant above casts
        // this same base result to DtSorting.
        [HideFromReflection]
        public override IDtSorting getRuntimeSorting()
        {
            return base.getRuntimeSorting();
        }



        // Forwards i unchanged; its meaning and range are decided by the base class.
        [HideFromReflection]
        protected internal override IModifiableListBase createMemberList(int i)
        {
            return base.createMemberList(i);
        }


        // Read-only view of the inherited cube; there is no setter here.
        [HideFromReflection]
        protected internal DtCube cube{
            [HideFromJava]
            get{
                return base.cube;
            }
        }

        // Gives this assembly and subclasses read and write access to the inherited capabilities
        // value; this setter itself does no checking.
        [HideFromReflection]
        protected internal List capabilities{
            [HideFromJava]
            get{
                return base.capabilities;
            }
            [HideFromJava]
            set{
                base.capabilities=value;
            }
        }
    }
}
