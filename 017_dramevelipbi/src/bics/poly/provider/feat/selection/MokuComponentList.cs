/*
 * Holds the ordered selection components for one drillable info object and answers selection
 * questions about them. The private constructor wraps the given components in a modifiable list
 * created with the info object's session anchor. It registers this instance on that list, so
 * LIST_CHANGED events from the list are raised again by onEvent to this instance's own listeners.
 * Name, text and session anchor come from the info object. The single, null and empty member tests
 * hold only when exactly one component exists and that component agrees. Equality and hashing use
 * the wrapped list's contents and the info object.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.selection {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using IKVM.Runtime;

    using java;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    ///  A class representing a list of MOKU-Sub-Selections. If a list represents a MokuAttribute it should
    ///  contain a Moku-List of Selections. If a List represents a MOKU - Member it may contain multiple
    ///  MokuComponents
    /// </summary>
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentList" })]
    public class MokuComponentList : dramevel.ip.bi.@base.@event.EventSource, dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentList, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList {
        // Drillable info object the list belongs to; the constructor rejects null. It supplies the
        // session anchor, names, text and query view.
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private readonly dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable infoObject;
        // Components in order, wrapped by ModifiableList.createModifiableList; this instance
        // listens to it for state changes and LIST_CHANGED events.
        [SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/poly/provider/feat/selection/" +
            "IMokuComponent;>;")]
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private readonly dramevel.ip.bi.@base.application.@base.IModifiableListBase components;
        
        // Returns the stored list itself, not a copy, so changes a caller makes act on this
        // instance's components.
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/feat/selection/IMokuComponent;>" +
            ";")]
        public virtual java.util.List getComponents() {
            return components;
        }
        
        // Rejects a null info object before any other step. It then wraps the given components and
        // registers this instance on the wrapped list both as state listener and as LIST_CHANGED
        // listener.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/drillable/IMokuDrillable;Ljava" +
            "/util/List<Lcom/sap/ip/bi/bics/poly/provider/feat/selection/IMokuComponent;>" +
            ";)V")]
        [LineNumberTable(new byte[] {
            159, 169, 104, 102, 139, 103, 114, 108, 113})]
        private MokuComponentList(dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable infoObject, java.util.List components) {
            if (infoObject == null) {
                throw java.lang.Throwable.__unmap(new java.lang.NullPointerException());
            } 
            this.infoObject = infoObject;
            // The info object must be assigned first, because getSessionAnchor reads it; with the
            // order swapped this line would hit a null field.
            this.components = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), components);
            ((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)this.components).registerListObjectStateChangedListener(this);
            ((dramevel.ip.bi.@base.@event.IEventSource)this.components).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
        }
        
        // The wrapped list is created with this anchor, so it lives in the info object's session.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(60)]
        public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor() {
            return this.infoObject.getSessionAnchor();
        }
        
        // True only for exactly one component that is itself a single member selection. Zero
        // components give false, and so do two single-member components.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            60, 113, 153})]
        public virtual bool isSingleMemberSelection() {
            return ((java.util.List)this.components).size() == 1 && ((dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent)(object)((java.util.List)this.components).get(0)).isSingleMemberSelection();
        }
        
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable getInfoObject() {
            return infoObject;
        }
        
        // Starts with an empty ArrayList of components.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 165, 140})]
        public MokuComponentList(dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable infoObject) : 
                this(infoObject, new java.util.ArrayList()) {
        }
        
        // Copies each component through its own newDeepCopy, in order, but shares the same info
        // object. The copy gets its own wrapped list and its own listener registration through the
        // private constructor, so the copy's list events go to the copy, not to this instance.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 181, 113, 125, 45, 168})]
        public virtual dramevel.ip.bi.bics.poly.provider.feat.selection.MokuComponentList newDeepCopy() {
            // Sized to the current component count, since exactly one copy is added per component.
            java.util.ArrayList newComponents = new java.util.ArrayList(((java.util.List)this.components).size());
            java.util.Iterator it = ((java.util.List)this.components).iterator();
            while (it.hasNext()) {
                dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent component = (dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent)(object)it.next();
                ((java.util.List)newComponents).add(component.newDeepCopy());
            }
            return new dramevel.ip.bi.bics.poly.provider.feat.selection.MokuComponentList(this.infoObject, newComponents);
        }
        
        // Passes on only LIST_CHANGED events, raising a LIST_CHANGED on this instance with the
        // incoming event attached; every other event type is dropped.
        [LineNumberTable(new byte[] {
            3, 112, 140})]
        public virtual void onEvent(dramevel.ip.bi.@base.@event.IEvent @event) {
            if ((dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED == @event.getType())) {
                this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, @event);
            } 
        }
        
        // Always reports a characteristic selection, whatever the components hold.
        [LineNumberTable(65)]
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType() {
            return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION;
        }
        
        // Name, alternative name and text all come straight from the info object.
        [LineNumberTable(75)]
        public virtual string getName() {
            return this.infoObject.getName();
        }
        
        [LineNumberTable(80)]
        public virtual bool hasAlternativeName() {
            return this.infoObject.hasAlternativeName();
        }
        
        [LineNumberTable(85)]
        public virtual string getAlternativeName() {
            return this.infoObject.getAlternativeName();
        }
        
        [LineNumberTable(90)]
        public virtual string getText() {
            return this.infoObject.getText();
        }
        
        // Checks components in list order and returns false at the first null or invalid
        // component, so later components are not checked; an empty list is valid. Only a null
        // component raises a message here, through the info object's query view and only when
        // raiseMessages is true. An invalid component decides its own messages.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 119, 163, 125, 102, 102, 144, 98, 
            108, 226, 57, 232, 74})]
        public virtual bool validate(bool raiseMessages) {
            java.util.Iterator it = ((java.util.List)this.components).iterator();
            while (it.hasNext()) {
                dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent component = (dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent)(object)it.next();
                if (component == null) {
                    if (raiseMessages) {
                        this.infoObject.getQueryView().raiseComponentValidationMessage();
                    } 
                    return false;
                } 
                if (!component.validate(raiseMessages)) {
                    return false;
                } 
            }
            return true;
        }
        
        // Gives null unless isSingleMemberSelection holds; otherwise the one component supplies
        // the member.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            68, 107, 153 })]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember getSingleMember() {
            if ((!this.isSingleMemberSelection())) {
                return null;
            } 
            return ((dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent)(object)((java.util.List)this.components).get(0)).getSingleMember();
        }
        
        // True only when the list is non-empty and every component is an exclude. For example, one
        // exclude plus one include gives false, and so does an empty list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            76, 112, 130, 125, 107, 2, 232, 69})]
        public virtual bool isExclude() {
            // Without this check the loop would find nothing to refuse, and an empty list would
            // count as an exclude.
            if (((java.util.List)this.components).isEmpty()) {
                return false;
            } 
            java.util.Iterator it = ((java.util.List)this.components).iterator();
            while (it.hasNext()) {
                dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent component = (dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent)(object)it.next();
                if (!component.isExclude()) {
                    return false;
                } 
            }
            return true;
        }
        
        // Like isSingleMemberSelection, this needs exactly one component; two null-member
        // components give false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            89, 113, 153})]
        public virtual bool isNullMemberSelection() {
            return ((java.util.List)this.components).size() == 1 && ((dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent)(object)((java.util.List)this.components).get(0)).isNullMemberSelection();
        }
        
        // Same one-component rule, this time asking the component about an empty member selection.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            97, 113, 153})]
        public virtual bool isEmptyMemberSelection() {
            return ((java.util.List)this.components).size() == 1 && ((dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent)(object)((java.util.List)this.components).get(0)).isEmptyMemberSelection();
        }
        
        // Produces the header "ComponentList <text>:" followed by one tab-prefixed, newline-ended
        // entry per component, in list order. The header has no newline, so the first component
        // follows on the same line.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSigAttribute("toString", "()Ljava.lang.String;")]
        [LineNumberTable(new byte[] {
            105, 102, 127, 7, 125, 63, 2, 168})]
        public override string ToString() {
            java.lang.StringBuilder builder = new java.lang.StringBuilder();
            builder.append("ComponentList ").append(this.infoObject.getText()).append(":");
            java.util.Iterator it = ((java.util.List)this.components).iterator();
            while (it.hasNext()) {
                dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent component = (dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent)(object)it.next();
                builder.append("\t").append(component.ToString()).append("\n");
            }
            return builder.ToString();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            116, 98, 127, 8, 127, 3})]
        public override int hashCode() {
            int prime = 31;
            int result = 1;
            result = prime * result + ((this.components == null) ? 0 : ((java.lang.Object)this.components.getList()).GetHashCode());
            result = prime * result + ((this.infoObject == null) ? 0 : ((java.lang.Object)this.infoObject).GetHashCode());
            return result;
        }
        
        // Equal when obj is a MokuComponentList, including a subclass, whose inner component list
        // and info object are both equal to this instance's.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            124, 103, 130, 102, 130, 107, 130, 103, 
            107, 107, 130, 127, 1, 130, 107, 107, 
            130, 118, 130})]
        public override bool equals(object obj) {
            if ((this == obj)) {
                return true;
            } 
            if (obj == null) {
                return false;
            } 
            // The is test accepts subclasses, so a subclass instance can compare equal to this
            // one.
            if ((false == (obj is dramevel.ip.bi.bics.poly.provider.feat.selection.MokuComponentList))) {
                return false;
            } 
            // Compares the lists returned by getList on both wrappers rather than the wrappers
            // themselves, the same inner lists that hashCode uses.
            dramevel.ip.bi.bics.poly.provider.feat.selection.MokuComponentList other = (dramevel.ip.bi.bics.poly.provider.feat.selection.MokuComponentList)obj;
            // Generics have problem with AbstractList equals!
            if (this.components == null) {
                if (other.components != null) {
                    return false;
                } 
            } else 
                if (!((java.lang.Object)this.components.getList()).Equals(other.components.getList())) {
                    return false;
                } 
            if (this.infoObject == null) {
                if (other.infoObject != null) {
                    return false;
                } 
            } else 
                if (!((java.lang.Object)this.infoObject).Equals(other.infoObject)) {
                    return false;
                } 
            return true;
        }
        
        // Returns the same object as getInfoObject, typed as IProviderInfoObject for the
        // IProviderComponent interface.
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [NameSigAttribute("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject __n39dcf82789b5465d2b75d667() {
            return this.getInfoObject();
        }
        
        // Interface entry point hidden from Java; it goes through the method above to reach
        // getInfoObject.
        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent.getInfoObject() {
            return this.__n39dcf82789b5465d2b75d667();
        }
    }
}
