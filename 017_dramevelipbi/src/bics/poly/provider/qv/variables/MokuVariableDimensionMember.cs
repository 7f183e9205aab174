/*
 * Models a variable whose values are members of a dimension, built on the member-based base class
 * and exposed through provider and poly interfaces. The only state added here is subType. It is
 * set at construction and carried over by the copy constructor. subType decides two things: the
 * BICS subtype reported through MokuVariableSubType, and whether updateState passes a value to the
 * dimension's hierarchy. Only NODE does that; every other subtype leaves updateState with no
 * effect.
 */
using System;

using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.api.query.variable;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.type;
using dramevel.ip.bi.@base.application.variables;

namespace dramevel.ip.bi.bics.poly.provider.qv.variables {
	
	public class MokuVariableDimensionMember : AbstractMokuVariableMemberBasedObject, IProviderCharacteristicMemberVariable, IPolyVariableInfoObjectMember {
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private PolyVariableSubType subType;

		/// <summary>
		/// The base copy constructor copies the inherited state; subType is the only field copied
		/// here.
		/// </summary>
		public MokuVariableDimensionMember(MokuVariableDimensionMember dimensionMember) : base(dimensionMember) {
			subType = dimensionMember.subType;
		}

		/// <summary>
		/// Creates a dimension member variable; the default values become the initial selection
		/// (see the base constructor) and subType decides how updateState treats values.
		/// </summary>
		public MokuVariableDimensionMember(dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryViewServiceWithVariables service, string id, string text, MokuValueType valueType, bool isMandatory, bool isInputEnabled, int processingPriority, int displayPosition, dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension, java.util.List defaultValues, dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation presentation, PolyVariableSubType subType, string prerequisiteVariable) : base(service, id, text, valueType, isMandatory, isInputEnabled, processingPriority, displayPosition, dimension, defaultValues, presentation, prerequisiteVariable) {
			this.subType = subType;
		}

		/// <summary>
		/// Delegates to the copy constructor, so any new field added to this class must also be
		/// copied there.
		/// </summary>
		public virtual MokuVariableDimensionMember newDeepCopy() {
			return new MokuVariableDimensionMember(this);
		}

		// Bridge so the IMokuVariable view of newDeepCopy returns this class's copy.
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[IKVM.Attributes.NameSig("newDeepCopy", "()Ldramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariable;")]
		public override IMokuVariable __nda336626742e23692452c326() {
			return this.newDeepCopy();
		}

		// Interface views of the characteristic and the selection; both return the objects held
		// by the base class.
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic IProviderCharacteristicMemberVariable.getCharacteristic() {
			return this.getCharacteristic();
		}

		dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent IProviderCharacteristicMemberVariable.getSelection() {
			return this.getSelection();
		}

		/// <summary>
		/// Always INFO_OBJECT_MEMBER, whatever subType holds; the distinction lives only in
		/// getVariableSubType.
		/// </summary>
		public override VariableType getVariableType() {
			return Variable.Type.INFO_OBJECT_MEMBER;
		}

		/// <summary>
		/// Maps the poly subtype first to a provider enum and then to the BICS subtype; for
		/// example, NODE maps to whatever BICS subtype that enum assigns to NODE.
		/// </summary>
		public override VariableSubType getVariableSubType() {
			return MokuVariableSubType.from(subType).getBicsSubType();
		}

		public override void updateState(string value) {
			MokuVariableDimensionMember _this = this;
			// For any subtype other than NODE the value is dropped silently, and no selection
			// state changes here.
			if (subType == PolyVariableSubType.NODE) {
				// dimension is the base-class field; the value is treated as a hierarchy
				// identifier for it.
				_this.dimension.updateHierarchy(value);
			}
		}
	}
}
