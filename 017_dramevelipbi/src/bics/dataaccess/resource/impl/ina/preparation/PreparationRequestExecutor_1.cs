/*
 * A task that fetches the result set of one query view, passing along a cancellation handler, and
 * is declared as created within PreparationRequestExecutor.prefetchResultSet. The constructor
 * captures the executor, the query view and the handler. The typed call does the fetch, and the
 * untyped Callable.call forwards to it, so code holding only the generic interface still gets the
 * INAResultSet.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation
{
	[InnerClass(null, 0)]
	[Implements(new string[]
	{
		"java.util.concurrent.Callable"
	})]
	[Modifiers(Modifiers.Super)]
	[Signature("Ljava/lang/Object;Ljava/util/concurrent/Callable<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/resultset/INAResultSet;>;")]
	[EnclosingMethod("dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationRequestExecutor", "prefetchResultSet", "(Ljava.util.List;)V")]
	[SourceFile("PreparationRequestExecutor.java")]
	internal sealed class PreparationRequestExecutor_1 : java.lang.Object, java.util.concurrent.Callable
	{
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal PreparationRequestExecutor executor;
		
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView queryView;
		
		// Passed unchanged to getResultSet; if call runs more than once, the same handler instance
		// is reused.
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler cancellationHandler;

		[LineNumberTable(159)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PreparationRequestExecutor_1(PreparationRequestExecutor executor, dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView queryView, dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler cancellationHandler)
		{
			this.executor = executor;
			this.queryView = queryView;
			this.cancellationHandler = cancellationHandler;
		}
		
		
		[LineNumberTable(163)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INAResultSet call()
		{
			// The fetch happens only when call is invoked, not at construction, so it runs on
			// whichever thread runs the task, and any exception from getResultSet propagates to
			// that caller.
			return this.queryView.getResultSet(this.cancellationHandler);
		}
		
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[Throws(new string[]
		{
			"java.lang.Exception"
		})]
		object java.util.concurrent.Callable.call()
		{
			// Interface bridge that returns the typed result as object, so the executor framework
			// receives the same INAResultSet.
			return this.call();
		}
	}
}
