using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.rri;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri
{
	/// <summary>
	/// A nothing (empty) RRI result, i.e. no processing required.
	/// </summary>
	public class ProviderRRIResultNothing : Object, IResult
	{
		/// <summary>
		/// Stateless result telling the caller that no processing is required.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderRRIResultNothing()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ResultType getType()
		{
			return ResultType.NO_PROCESSING;
		}
	}
}
