/*
 * Produces connection info for a new or a known connection id, each time with an onDone callback
 * for the caller.
 */
using System;

namespace DrameVel.Cof.Framework.BPF
{
	public interface IBpfConnectionBuilder
	{
		String Id { get; }
		BpfConnectionInfo BuildBpfConnectionInfo(out String connectionId, out String environmentId, out Action<String> onDone);
		BpfConnectionInfo BuildBpfConnectionInfo(String connectionId, out Action<String> onDone);
	}
}
