/*
 * Receives connection and action context pairs and activates the business process plugin.
 */
namespace DrameVel.Cof.Framework.BPF
{
	public interface IBpfMonitor
	{
		void NotifyBpfContext(BpfConnectionInfo connectionInfo, BpfActionContext actionContext);
		void ActivateBpfPlugin();
	}
}
