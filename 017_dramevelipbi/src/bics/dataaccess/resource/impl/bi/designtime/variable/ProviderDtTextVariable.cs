/*
 * A text-typed design-time variable built from an RFC table row. Besides the base handling, it
 * reads an optional default value from the row's DEFAULT_VALUES table, and it reports type TEXT
 * with string values.
 */
using java;
using java.lang;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtTextVariable" })]
	[Modifiers(Modifiers.Super)]
	internal sealed class ProviderDtTextVariable : ProviderDtVariable, IProviderDtTextVariable, IProviderDtVariable, IProviderDtVariableDependingOn, IObject
	{
		private string defaultValue;

		// Only the constructor sets this, and it stays false when DEFAULT_VALUES is empty.
		private bool defaultValueSet;

		[LineNumberTable(new byte[] { 159, 157, 105, 117, 112, 123, 127, 18, 167 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderDtTextVariable(IRfcTableRow tableRow)
			: base(tableRow)
		{
			// Only the LOW column of the first default row is read. A null, empty or "#" value
			// leaves hasDefaultValue false, so LOW = "#" counts as having no default.
			if (!((IRfcStructure)tableRow).getTable("DEFAULT_VALUES").isEmpty())
			{
				((IRfcStructure)tableRow).getTable("DEFAULT_VALUES").firstRow();
				this.defaultValue = ((IRfcStructure)((IRfcStructure)tableRow).getTable("DEFAULT_VALUES")).getString("LOW");
				if (this.defaultValue != null && this.defaultValue.Length > 0 && !this.defaultValue.Equals("#"))
				{
					this.defaultValueSet = true;
				}
			}
		}

		public override bool hasDefaultValue()
		{
			return this.defaultValueSet;
		}

		[LineNumberTable(27)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override VariableType getType()
		{
			return VariableType.TEXT;
		}

		[LineNumberTable(32)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ValueType getValueType()
		{
			return ValueType.STRING;
		}

		// Check hasDefaultValue first: when there is no default this throws
		// UnsupportedOperationException instead of returning null.
		[LineNumberTable(new byte[] { 159, 179, 107, 144 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getDefaultValue()
		{
			if (!this.hasDefaultValue())
			{
				throw Throwable.__unmap(new UnsupportedOperationException("Variable has no default value"));
			}
			return this.defaultValue;
		}
	}
}
