/*
 * Describes an external design-time variable: the metadata row goes unchanged to the base class,
 * the type is always INFO_OBJECT_MEMBER, and no value type is reported.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable
{
	public class ProviderDtExternalVariable : ProviderDtVariable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 158, 103 })]
		internal ProviderDtExternalVariable(IRfcTableRow metaData)
			: base(metaData)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(21)]
		public override VariableType getType()
		{
			return Variable.Type.INFO_OBJECT_MEMBER;
		}

		/// <summary>
		/// Returns null, so callers must cope with a missing value type.
		/// </summary>
		public override ValueType getValueType()
		{
			return null;
		}
	}
}
