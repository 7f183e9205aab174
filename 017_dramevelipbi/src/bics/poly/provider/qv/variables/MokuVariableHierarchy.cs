/*
 * Implements a hierarchy variable whose value is a single member of its characteristic. setObject
 * wraps the chosen member in a single-member selection, stores it via updateSelectionValue, then
 * passes the member's name to each dependent variable through updateState. getObject reads back
 * the selection's single member. Copies go through the copy constructor, which carries
 * referenceDimensionId over while the base copies the rest. The variable reports object type and
 * hierarchy subtype, and it reports referenceDimensionId as its characteristic name.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using System.ComponentModel;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor;
using dramevel.ip.bi.bics.poly.provider.feat.selection;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.api.query.variable;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.qv.variables;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.qv.variables {
    [Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor.IProviderHierarchyVariable", 
        "dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariableInfoObjectMember"
    })]
    public class MokuVariableHierarchy : AbstractMokuVariableMemberBasedObject, IProviderHierarchyVariable, IPolyVariableInfoObjectMember {
        // Assigned only in the constructors. getCharacteristicName returns this string, not a name
        // taken from the dimension passed in.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string referenceDimensionId;


        [LineNumberTable(new byte[] {
            159, 177, 105, 108
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public MokuVariableHierarchy(MokuVariableHierarchy variableHierarchy) : base(variableHierarchy) {
            // Used by newDeepCopy. The base constructor copies the inherited state before this
            // field is carried over.
            this.referenceDimensionId = variableHierarchy.referenceDimensionId;
        }

        /// <summary>
        /// Creates a hierarchy variable; the default values become the initial selection (see the
        /// base constructor), and referenceDimensionId is reported by getCharacteristicName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MokuVariableHierarchy(dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryViewServiceWithVariables service, string id, string text, dramevel.ip.bi.bics.poly.provider.type.MokuValueType valueType, bool isMandatory, bool isInputEnabled, int processingPriority, int displayPosition, dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension, List defaultValues, dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation presentation, string referenceDimensionId, string prerequisiteVariable) : base(service, id, text, valueType, isMandatory, isInputEnabled, processingPriority, displayPosition, dimension, defaultValues, presentation, prerequisiteVariable) {
            this.referenceDimensionId = referenceDimensionId;
        }

        [LineNumberTable((ushort)68), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMokuMember getObject(string name) {
            // Looks the name up among the characteristic's members. A characteristic that is not
            // an IMokuInfoObject makes the cast throw.
            return ((IMokuInfoObject)this.getCharacteristic()).getMember(name);
        }

        [LineNumberTable((ushort)41), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MokuVariableHierarchy newDeepCopy() {
            // Returned under the IMokuVariable type by the forwarding method further down.
            return new MokuVariableHierarchy(this);
        }

        [LineNumberTable(new byte[] {
            159, 188, 108
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IObject getObject() {
            // Returns whichever member the current selection holds. What happens with zero or
            // several selected members depends on getSingleMember.
            IMokuFilterableMember singleMember = this.getSelection().getSingleMember();
            return singleMember;
        }

        [LineNumberTable(new byte[] {
            2, 103, 108, 103, 108, 125, 
            44, 168
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setObject(IObject @object) {
            // Any IObject that is not an IMokuMember makes this cast throw before the selection
            // changes.
            IMokuMember mokuMember = (IMokuMember)@object;
            MokuSingleMember mokuSingleMember = new MokuSingleMember((IMokuDrillable)this.getCharacteristic());
            mokuSingleMember.@set(mokuMember);
            // The selection is replaced with a one-element list holding a new single-member
            // wrapper bound to the characteristic. The member is not added to the earlier values.
            this.updateSelectionValue(Collections.singletonList(mokuSingleMember));
            // Dependents are updated only after the new selection is stored. Each one receives the
            // member's name, not the member object.
            Iterator iterator = this.dependentVariables.iterator();
            while (iterator.hasNext()) {
                IMokuVariable mokuVariable = (IMokuVariable)iterator.next();
                mokuVariable.updateState(mokuMember.getName());
            }
        }

        // Left empty, so state pushed from a prerequisite variable has no effect on this variable.
        public override void updateState(string value) {
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/base/application/base/IObject;>;"), LineNumberTable(new byte[] {
            23, 108, 113
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getObjects() {
            // Every member of the characteristic is offered as a candidate, wrapped in a list tied
            // to the query view's session anchor.
            List members = this.getCharacteristic().getMembers();
            ISessionAnchor sessionAnchor = this.getCharacteristic().getQueryView().getSessionAnchor();
            return ModifiableList.createModifiableList(sessionAnchor, members);
        }

        public virtual string getCharacteristicName() {
            return this.referenceDimensionId;
        }

        [LineNumberTable((ushort)85), MethodImpl(MethodImplOptions.NoInlining)]
        public override VariableType getVariableType() {
            // Paired with the HIERARCHY subtype below, this marks the variable as holding one
            // object chosen from a hierarchy.
            return VariableType.OBJECT;
        }

        [LineNumberTable((ushort)90), MethodImpl(MethodImplOptions.NoInlining)]
        public override VariableSubType getVariableSubType() {
            return VariableSubType.HIERARCHY;
        }

        [LineNumberTable((ushort)1), EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public), MethodImpl(MethodImplOptions.NoInlining), NameSig("getObject", "(Ljava.lang.String;)Ldramevel.ip.bi.base.application.base.IObject;")]
        public virtual IObject __n8b09522d6b88a9565bb8f907(string s) {
            return this.getObject(s);
        }

        [LineNumberTable((ushort)1), EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public), MethodImpl(MethodImplOptions.NoInlining), NameSig("newDeepCopy", "()Ldramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariable;")]
        public override IMokuVariable __nda336626742e23692452c326() {
            return this.newDeepCopy();
        }

        [HideFromJava]
        IObject IObjectVariable.getObject(string a) {
            return this.__n8b09522d6b88a9565bb8f907(a);
        }
    }
}
