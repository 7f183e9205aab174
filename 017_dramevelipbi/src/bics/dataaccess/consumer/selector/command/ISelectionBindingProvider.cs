/*
 * Supplies a binding context typed only as object, so callers must cast it.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.command
{
	public interface ISelectionBindingProvider
	{
		object getBindingContext();
	}
}
