/*
 * Describes a system service of the process-chain type. It passes that service type to the base
 * description and holds two values: a name and a flag for synchronous processing.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea
{
	[IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IProcessChain;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IProcessChainServiceDescription;")]
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IProcessChainServiceDescription"})]
	public class ProcessChainServiceDescription : global::dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription, global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IProcessChainServiceDescription
	{
		// Null until setName is called; getName returns whatever was last stored, null included.
		private string name;
		// Defaults to false, so a new description reports asynchronous processing until
		// setProcessSynchronously(true) is called.
		private bool synchronous;
		// Registers the description under IProcessChain.SERVICE_TYPE, leaving the name and the
		// flag at their defaults.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 163, 107})]
		public ProcessChainServiceDescription() : base(
					IProcessChain.SERVICE_TYPE) {
		}
		public virtual void  setName(string name)
		{
			this.name = name;
		}
		public virtual string getName()
		{
			return name;
		}
		public virtual void  setProcessSynchronously(bool synchron)
		{
			int _synchron = (synchron) ? 1 : 0;
			synchronous = _synchron != 0;
		}
		public virtual bool isProcessedSynchronously()
		{
			return synchronous;
		}
	}
}
