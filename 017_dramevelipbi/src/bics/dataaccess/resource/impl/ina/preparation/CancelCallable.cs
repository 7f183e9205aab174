/*
 * A Callable returning Boolean that cancels a batch of preparation step requests for a
 * PreparationRequestExecutor. It locks on the executor's current executedState object and
 * continues only while that state is SEND. It then sets the state to CANCELLED, marks each
 * request's selector as cancelled, has the executor close the bundle and tells the cancellation
 * handler to cancel. The call method forwards to cancelRequests, so running it through a Java
 * executor yields TRUE or fails with INAProcessingCancelledException.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation;
using dramevel.ip.bi.bics.service.generic;
using dramevel.ip.bi.bics.service.model.impl.request;
using java;
using java.lang;
using java.util;
using java.util.concurrent;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation
{
	[Implements(new string[] { "java.util.concurrent.Callable" })]
	[Signature("Ljava/lang/Object;Ljava/util/concurrent/Callable<Ljava/lang/Boolean;>;")]
	[EnclosingMethod("dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationRequestExecutor", "getCancelCallable", "(Ljava.util.List;Ldramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler;)Ljava.util.concurrent.Callable;")]
	[SourceFile("PreparationRequestExecutor.java")]
	[InnerClass(null, 0)]
	[Modifiers(Modifiers.Super)]
	internal sealed class CancelCallable : Object, Callable
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal PreparationRequestExecutor executor;

		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Final)]
		private List requests;

		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Final)]
		private ExecutionCancellationHandler cancellationHandler;

		[LineNumberTable(new byte[]
		{
			160,
			90,
			146,
			117,
			144,
			112,
			125,
			43,
			168,
			113,
			107,
			byte.MaxValue,
			10,
			53
		})]
		[Throws(new string[] { "dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INAProcessingCancelledException" })]
		public Boolean cancelRequests()
		{
			// The lock object is kept in a local because executedState is replaced below; the
			// monitor is entered and exited on this same reference.
			INARequest.ExecutionState state = executor.executedState;
			bool locked = default(bool);
			System.Threading.Monitor.Enter(state);
			try
			{
				// Any state other than SEND, including CANCELLED from an earlier call, throws
				// INAProcessingCancelledException, so a second cancel fails instead of repeating
				// the cleanup.
				if ((object)executor.executedState != INARequest.ExecutionState.SEND)
				{
					INAProcessingCancelledException.hrr();
					throw Throwable.__unmap((global::System.Exception)new INAProcessingCancelledException());
				}
				executor.executedState = INARequest.ExecutionState.CANCELLED;
				Iterator iterator = requests.iterator();
				while (iterator.hasNext())
				{
					PreparationStepRequest preparationStepRequest = (PreparationStepRequest)iterator.next();
					preparationStepRequest.getSelector().setCancelled();
				}
				// Selectors are flagged before bundleClose, and the handler is told last, once the
				// requests are already closed.
				executor.bundleClose(requests);
				cancellationHandler.cancel();
				Boolean tRUE = Boolean.TRUE;
				// The monitor is released here and locked is set so the finally block does not
				// exit it again; on any exception the finally block releases it instead.
				System.Threading.Monitor.Exit(state);
				locked = true;
				return tRUE;
			}
			finally
			{
				if (!locked)
				{
					System.Threading.Monitor.Exit(state);
				}
			}
		}

		[LineNumberTable(201)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CancelCallable(PreparationRequestExecutor executor, List requests, ExecutionCancellationHandler cancellationHandler)
			: base()
		{
			this.executor = executor;
			this.requests = requests;
			this.cancellationHandler = cancellationHandler;
		}

		[Throws(new string[] { "java.lang.Exception" })]
		[IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object call()
		{
			return cancelRequests();
		}
	}
}
