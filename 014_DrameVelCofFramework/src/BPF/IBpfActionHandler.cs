/*
 * Contract for running a named business process action with a locale over a connection.
 */
namespace DrameVel.Cof.Framework.BPF
{
	public interface IBpfActionHandler
	{
		void ExecuteAction(string bpfAction, string locale, BpfConnectionInfo connectionInfo);
	}
}
