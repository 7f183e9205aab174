/*
 * Represents one part of a selection filter that is bound to a single drillable info object. The
 * constructor rejects a null info object, and the base then uses that object for its session
 * anchor and returns it from both getInfoObject forms. Subclasses supply the filter building,
 * type, validation, deep copy and single-member logic. The base builds on isSingleMemberSelection
 * and getSingleMember to spot null-key and empty-key selections, and gives newFilter a default
 * hierarchy option. createInstance is a static factory that turns a component type into one of
 * four concrete component classes.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.selection {
    using System;
    using System.ComponentModel;
    using java;
    using IKVM.Attributes;
    
    [Implements(new string[] {
            "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderCompone" +
                "nt",
            "dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent",
            "dramevel.ip.bi.base.event.IEventListener",
            "java.lang.Cloneable"})]
    public abstract class AbstractMokuComponent : dramevel.ip.bi.@base.@event.EventSource, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent, dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent, dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentBase, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentValidation, dramevel.ip.bi.bics.poly.api.query.IPolySelectionComponent, dramevel.ip.bi.@base.@event.IEventListener, java.lang.Cloneable.__Interface {
        
        // Backing store for the infoObject property; the constructor rejects null before it is
        // assigned here.
        internal dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable infoObjectField;
        
        [HideFromReflection()]
        public abstract dramevel.ip.bi.bics.poly.provider.conn.request.filter.MokuFilterWithPresentation newFilter(dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption p0);
        
        [HideFromReflection()]
        public abstract bool isSingleMemberSelection();
        
        [HideFromReflection()]
        public abstract dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember getSingleMember();
        
        [HideFromReflection()]
        public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType();
        
        [HideFromReflection()]
        public abstract bool validate(bool p0);
        
        [HideFromReflection()]
        public abstract bool isExclude();
        
        [HideFromReflection()]
        public abstract bool isValid();
        
        [HideFromReflection()]
        public abstract dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent newDeepCopy();
        
        [HideFromReflection()]
        public abstract bool requiresUpdate(dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent p0);
        
        // Maps each supported type to its class: SINGLE_MEMBER to MokuSingleMember, RANGE to
        // MokuRange, INTERVAL to MokuInterval and CHARACTERISTIC_SELECTION to MokuComponentList.
        // The argument is cast to IMokuDrillable, so a non-null info object of another kind throws
        // InvalidCastException instead of returning a component.
        [LineNumberTable(new byte[] {
                159, 182, 107, 142, 107, 142, 107, 142, 107, 142})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent createInstance(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject) {
            if ((componentType == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)) {
                return new dramevel.ip.bi.bics.poly.provider.feat.selection.MokuSingleMember(((dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable)(infoObject)));
            }
            if ((componentType == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE)) {
                return new dramevel.ip.bi.bics.poly.provider.feat.selection.MokuRange(((dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable)(infoObject)));
            }
            if ((componentType == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERVAL)) {
                return new dramevel.ip.bi.bics.poly.provider.feat.selection.MokuInterval(((dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable)(infoObject)));
            }
            if ((componentType == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION)) {
                return new dramevel.ip.bi.bics.poly.provider.feat.selection.MokuComponentList(((dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable)(infoObject)));
            }
            // Any other component type yields null, so callers must check the result before using
            // it.
            return null;
        }
        
        // Protected view of infoObjectField; the setter is internal, so only code in this assembly
        // can rebind a component to a different info object.
        protected internal dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable infoObject {
            [HideFromJava()]
            get {
                return this.infoObjectField;
            }
            internal set {
                this.infoObjectField = value;
            }
        }
        
        // Also reached through the explicit IProviderComponent.getInfoObject route, so an override
        // here changes both results.
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable getInfoObject() {
            return this.infoObject;
        }
        
        // Relies on the inherited clone, which this class allows by implementing Cloneable. The
        // cast would throw if that clone returned anything other than an AbstractMokuComponent.
        [LineNumberTable(67)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Throws(new string[] {
                "java.lang.CloneNotSupportedException"})]
        public override object clone() {
            return ((dramevel.ip.bi.bics.poly.provider.feat.selection.AbstractMokuComponent)(base.@clone()));
        }
        
        [LineNumberTable(new byte[] {
                159, 167, 104, 102, 139, 103})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AbstractMokuComponent(dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable infoObject) {
            // Fails early, because getSessionAnchor and getInfoObject both read this object
            // without any null check.
            if ((infoObject == null)) {
                throw java.lang.Throwable.__unmap(new java.lang.NullPointerException());
            }
            this.infoObject = infoObject;
        }
        
        // Uses MATCHED_NODE_AND_ALL_DESCENDANTS as the default hierarchy option for callers that
        // do not choose one.
        [LineNumberTable(62)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.provider.conn.request.filter.MokuFilterWithPresentation newFilter() {
            return this.newFilter(dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption.MATCHED_NODE_AND_ALL_DESCENDANTS);
        }
        
        // The component has no session of its own; it always reports the anchor of the info object
        // it is bound to.
        [LineNumberTable(72)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor() {
            return this.infoObject.getSessionAnchor();
        }
        
        // Does nothing here, so the component ignores events unless a subclass overrides this
        // method.
        public virtual void onEvent(dramevel.ip.bi.@base.@event.IEvent @event) {
        }
        
        [LineNumberTable(new byte[] {
                32, 107, 117, 162})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isNullMemberSelection() {
            // The && stops getSingleMember from being called unless isSingleMemberSelection is
            // true. Ranges, intervals and lists therefore return false without a member lookup.
            if ((this.isSingleMemberSelection() 
                        && (dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY == this.getSingleMember().getKeyType()))) {
                return true;
            }
            return false;
        }
        
        [LineNumberTable(new byte[] {
                42, 107, 117, 162})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isEmptyMemberSelection() {
            // Works like isNullMemberSelection but tests for EMPTY_KEY. Because one key type is
            // compared, at most one of the two checks can be true for the same member.
            if ((this.isSingleMemberSelection() 
                        && (dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.EMPTY_KEY == this.getSingleMember().getKeyType()))) {
                return true;
            }
            return false;
        }
        
        [LineNumberTable(new byte[] {
                51, 113, 144})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal static void validateMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member) {
            // A null member passes without error; only a non-null member that is not an
            // IMokuFilterableMember is rejected with an IllegalArgumentException.
            if (((member != null) 
                        && ((member is dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember) == false))) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("only instances of IVelQvFilterableMember can be used in selections"));
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;")]
        [LineNumberTable(1)]
        [Modifiers(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Public)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject __n39dcf82789b5465d2b75d667() {
            // Returns the same info object under the wider IProviderInfoObject type so that the
            // explicit interface method below can hand it out.
            return this.getInfoObject();
        }
        
        [LineNumberTable(1)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [Modifiers(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Public)]
        [NameSig("clone", "()Ljava.lang.Object;")]
        [Throws(new string[] {
                "java.lang.CloneNotSupportedException"})]
        public virtual object cloneObject() {
            // Forwards to clone, so it may throw CloneNotSupportedException in the same way.
            return this.clone();
        }
        
        // Wraps the component reference in a Cloneable value by storing it in __ref; no copy of
        // the component is made.
        public static implicit operator java.lang.Cloneable(AbstractMokuComponent a) {
            java.lang.Cloneable b;
            b.__ref = a;
            return b;
        }
        
        [HideFromJava()]
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent.getInfoObject() {
            // Goes through the widening method, which calls the virtual getInfoObject.
            return this.__n39dcf82789b5465d2b75d667();
        }
    }
}
