/*
 * One operation whose execute call returns a single untyped result, which callers must cast.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation
{
	using System.Runtime.CompilerServices;

	public interface ISacOperation
	{
		object execute();
	}

}
