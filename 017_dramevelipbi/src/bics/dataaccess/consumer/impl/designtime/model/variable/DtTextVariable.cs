/*
 * Wraps a provider text variable for a design-time cube. It passes default-value reads through to
 * the provider and always reports that the variable takes string input.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.variable
{
	using IDtTextVariable = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtTextVariable;
	using IProviderDtTextVariable = dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtTextVariable;
	using DtCube = dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube;
	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;

	/// <summary>
	/// Variable of data type text.
	/// </summary>
	internal sealed class DtTextVariable : DtVariable, IDtTextVariable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DtTextVariable(DtCube dtCube, IProviderDtTextVariable provider) : base(dtCube, provider)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getDefaultValue()
		{
			return ((IProviderDtTextVariable)providerObject).getDefaultValue();
		}

		public override bool hasInputString()
		{
			return true;
		}

		public override bool supportsStringInput()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getInputString()
		{
			// When the provider reports no default value, the input string is the empty string and
			// getDefaultValue is not called. Otherwise the input string is the provider's default
			// value.
			return (!((IProviderDtTextVariable)providerObject).hasDefaultValue() ? "" : ((IProviderDtTextVariable)providerObject).getDefaultValue());
		}
	}
}
