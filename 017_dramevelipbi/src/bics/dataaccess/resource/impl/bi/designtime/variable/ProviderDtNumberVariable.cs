/*
 * Builds a design-time numeric variable from an RFC table row. An optional default value is read
 * from the row's DEFAULT_VALUES table. The variable reports its type as DOUBLE, its subtype as
 * FORMULA and its value type as DOUBLE. hasDefaultValue tells callers whether getDefaultValue can
 * be called without an exception.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.variables;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable
{
	[Modifiers(Modifiers.Super), Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtNumberVariable" })]
	internal sealed class ProviderDtNumberVariable : ProviderDtVariable, IProviderDtNumberVariable, IProviderDtVariable, IProviderDtVariableDependingOn, dramevel.ip.bi.@base.application.@base.IObject
	{
		private bool defaultValueSet;

		private double defaultValue;

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 158, 105, 117, 112, 118, 127, 3, 103, 173 })]
		internal ProviderDtNumberVariable(IRfcTableRow row) : base(row)
		{
			// Only the first DEFAULT_VALUES row is used. firstRow positions that table so the
			// following getString reads LOW from the first row. An empty table leaves no default.
			if (!((java.util.List)((IRfcStructure)row).getTable("DEFAULT_VALUES")).isEmpty())
			{
				((IRfcStructure)row).getTable("DEFAULT_VALUES").firstRow();
				string low;
				low = ((IRfcStructure)((IRfcStructure)row).getTable("DEFAULT_VALUES")).getString("LOW");
				// A null, empty or "#" LOW means no default. For example, LOW "12.5" gives
				// defaultValue 12.5, while "#" leaves defaultValueSet false. Text that parseDouble
				// cannot read throws NumberFormatException out of the constructor.
				if (low != null && java.lang.String.instancehelper_length(low) > 0 && !java.lang.String.instancehelper_equals(low, (object)"#"))
				{
					defaultValueSet = true;
					defaultValue = (double)java.lang.Double.parseDouble(low);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(29)]
		public override VariableType getType()
		{
			return VariableType.DOUBLE;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(34)]
		public override VariableSubType getSubType()
		{
			return VariableSubType.FORMULA;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(39)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			return dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 186, 107, 144 })]
		public double getDefaultValue()
		{
			// Without a default this throws instead of returning 0, so callers should check
			// hasDefaultValue first.
			if (!defaultValueSet)
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException("Variable has null value"));
			}
			return defaultValue;
		}

		public override bool hasDefaultValue()
		{
			return defaultValueSet;
		}
	}
}
