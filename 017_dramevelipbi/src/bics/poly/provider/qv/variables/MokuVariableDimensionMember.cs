using System;

using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.api.query.variable;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.type;
using dramevel.ip.bi.@base.application.variables;

namespace dramevel.ip.bi.bics.poly.provider.qv.variables {
	
	public class MokuVariableDimensionMember : AbstractMokuVariableMemberBasedObject, IProviderCharacteristicMemberVariable, IPolyVariableInfoObjectMember {
		/// <summary>
		/// Copy constructor; subType is copied here because the base copy does not set it, and
		/// newDeepCopy depends on it.
		/// </summary>
		public MokuVariableDimensionMember(MokuVariableDimensionMember dimensionMember) : base(dimensionMember) {
			subType = dimensionMember.subType;
		}

		public virtual MokuVariableDimensionMember newDeepCopy() {
			return new MokuVariableDimensionMember(this);
		}

		public override VariableType getVariableType() {
			return Variable.Type.INFO_OBJECT_MEMBER;
		}

		public override VariableSubType getVariableSubType() {
			return MokuVariableSubType.from(subType).getBicsSubType();
		}

		/// <summary>
		/// Only NODE variables change state: the value is passed to the dimension as a hierarchy.
		/// Every other subtype ignores the value.
		/// </summary>
		public override void updateState(string value) {
			MokuVariableDimensionMember _this = this;
			if (subType == PolyVariableSubType.NODE) {
				_this.dimension.updateHierarchy(value);
			}
		}
	}
}
