/*
 * Models a design-time variable whose values are members of a reference characteristic, built from
 * one row of variable metadata. The core constructor reads REFERENCE_CHAR from the row, asks the
 * query's definition accessor for that characteristic's metadata, and wraps it as the reference
 * characteristic. It builds a default-value component list only when the row's DEFAULT_VALUES
 * table has rows. The value type comes from the reference characteristic, and the subtype comes
 * from the VARTYP metadata field.
 */
using System;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable
{
	public class ProviderDtCharacteristicMemberVariable : ProviderDtVariable, IProviderDtCharacteristicMemberVariable
	{

		/// <summary>
		/// Stays null when DEFAULT_VALUES is empty, so hasDefaultValue is false and getDefaultValue
		/// returns null.
		/// </summary>
		private ProviderDtComponentList defaultValue;

		public virtual ProviderDtVariableCharacteristic getReferenceCharacteristic()
		{
			return base.referenceCharacteristic;
		}

		/// <summary>
		/// Chains to the index constructor with index 0, then copies the query's external variable
		/// dependency, which the index constructor does not set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderDtCharacteristicMemberVariable(ProviderDtQuery query, IRfcTableRow row)
			: this(query, row, 0)
		{
			base.externalVariableDependency = query.getExternalVariableDependency();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderDtCharacteristicMemberVariable(ProviderDtQuery query, IRfcTableRow row, int index)
			: base(row, index)
		{
			// The characteristic must be resolved before the default values are built, because the
			// component list is created against it.
			IRfcStructure characteristicMetaData = query.getDefinitionAccessor().getCharacteristicMetaData(row.getString("REFERENCE_CHAR"));
			base.referenceCharacteristic = new ProviderDtVariableCharacteristic(this, query, characteristicMetaData);
			if (!row.getTable("DEFAULT_VALUES").isEmpty())
			{
				defaultValue = new ProviderDtComponentList(base.referenceCharacteristic, row.getTable("DEFAULT_VALUES"));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderDtCharacteristicMemberVariable(ProviderDtQuery query, IRfcTableRow row, int index, IRfcTable table)
			: this(query, row, index)
		{
			base.externalVariableDependency = query.getExternalVariableDependency();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override VariableSubType getSubType()
		{
			// Only VARTYP 2 yields HIERARCHY_NODE; every other value returns null, so callers must
			// handle a null subtype.
			if (metaData.getInt("VARTYP") == 2)
			{
				return VariableSubType.HIERARCHY_NODE;
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override VariableType getType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Variable.Type.INFO_OBJECT_MEMBER;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			// Relies on the reference characteristic being set during construction; it is always
			// set there.
			return getReferenceCharacteristic().getMemberValueType();
		}

		public override bool hasDefaultValue()
		{
			if (defaultValue != null)
			{
				return true;
			}
			return false;
		}

		public virtual IProviderDtComponent getDefaultValue()
		{
			return defaultValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isDependingOn()
		{
			// Dependency information is rebuilt on every call before the base check is made.
			buildDependingInformation();
			return base.isDependingOn();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		IProviderDtVariableCharacteristic IProviderDtCharacteristicMemberVariable.getReferenceCharacteristic()
		{
			// The explicit interface member returns the same concrete characteristic as the public
			// getter.
			return getReferenceCharacteristic();
		}
	}
}
