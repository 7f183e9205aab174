/*
 * Keeps a cancellation flag that other code polls with isCancelled. cancel raises the flag and
 * then throws INAProcessingCancelledException, so the cancelling caller always ends in that
 * exception.
 */
namespace dramevel.ip.bi.bics.service.generic
{
	public class ExecutionCancellationHandler : global::java.lang.Object
	{
		/// <summary>
		/// Read and written only through Volatile, so a cancel on one thread is seen by threads
		/// polling isCancelled.
		/// </summary>
		private bool cancelled;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
				159, 153, 136, 9
			})]
		public ExecutionCancellationHandler()
			
		{
			global::System.Threading.Volatile.Write(ref cancelled, false);
		}
		
		public virtual bool isCancelled()
		{
			return global::System.Threading.Volatile.Read(ref cancelled);
		}
		
		/// <summary>
		/// Synchronized on the instance. The flag is written before the throw, so pollers see the
		/// cancellation even though cancel itself never returns normally.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{
				"dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INAProcessingCancelledException"
			})]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
				159, 172, 105
			})]
		public virtual void cancel()
		{
			global::System.Threading.Volatile.Write(ref cancelled, true);
			throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INAProcessingCancelledException());
		}
	}
}
