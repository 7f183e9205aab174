/*
 * Pairs a connection destination with a function call and lets one thread block on the item until
 * another wakes it. The constructor checks both arguments against their expected types before
 * storing them in fields that are not reassigned afterwards. pauseThread and continueThread both
 * lock this instance, so a thread parked in pauseThread resumes once another thread calls
 * continueThread on the same item.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.threads
{
	public class QueueItem : java.lang.Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[NameSig("jcoClient", "Ldramevel.conn.jco.JCoDestination;")]
		private object jcoClient;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[NameSig("jcoFunction", "Ldramevel.conn.jco.JCoFunction;")]
		private object jcoFunction;

		[NameSig("<init>", "(Ldramevel.conn.jco.JCoDestination;Ldramevel.conn.jco.JCoFunction;)V")]
		[LineNumberTable(new byte[] { 159, 136, 191, 9, 104, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public QueueItem(object jcoClient, object jcoFunction)
		{
			// The cast result is discarded, so these calls only check the argument's type and the
			// original reference is what gets stored.
			ByteCodeHelper.DynamicCast(jcoClient, typeof(QueueItem).TypeHandle, "dramevel.conn.jco.JCoDestination");
			ByteCodeHelper.DynamicCast(jcoFunction, typeof(QueueItem).TypeHandle, "dramevel.conn.jco.JCoFunction");
			this.jcoClient = jcoClient;
			this.jcoFunction = jcoFunction;
		}

		[LineNumberTable(new byte[] { 3, 127, 15, 102, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void pauseThread()
		{
			try
			{
				base.wait();
			}
			catch (java.lang.InterruptedException ex)
			{
				// An interrupt is mapped and its stack trace printed, then the method returns
				// normally, so callers cannot tell it apart from a wake-up by continueThread.
				java.lang.Throwable.__map(ex, true);
				((java.lang.Throwable)ex).printStackTrace();
			}
		}

		[NameSig("getJcoFunction", "()Ldramevel.conn.jco.JCoFunction;")]
		public virtual object getJcoFunction()
		{
			return jcoFunction;
		}

		[NameSig("getJcoClient", "()Ldramevel.conn.jco.JCoDestination;")]
		public virtual object getJcoClient()
		{
			return jcoClient;
		}

		[LineNumberTable(new byte[] { 13, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void continueThread()
		{
			// Wakes every thread waiting in pauseThread on this item, not just one.
			base.notifyAll();
		}
	}
}
