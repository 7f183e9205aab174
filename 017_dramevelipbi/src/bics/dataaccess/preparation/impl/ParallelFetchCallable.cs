/*
 * Wraps a PreparationService reference in a java.util.concurrent.Callable that yields a Boolean,
 * and its attributes tie it to PreparationService.performParallelFetch. The constructor stores the
 * service. The typed call returns Boolean.TRUE, and the untyped Callable.call forwards to it, so
 * callers that hold only the Callable interface get the same boxed result.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.preparation.impl 
{
	[SourceFile("PreparationService.java")]
	[Modifiers(Modifiers.Super)]
	[InnerClass(null, 0)]
	[EnclosingMethod(
		"dramevel.ip.bi.bics.dataaccess.preparation.impl.PreparationService", 
		"performParallelFetch", 
		"(Ljava.util.List;Ldramevel.ip.bi.bics.dataaccess.preparation.threading.IThreadExecutorService;)V"
	)]
	[Implements(new string[]
	{
		"java.util.concurrent.Callable"
	})]
	[Signature("Ljava/lang/Object;Ljava/util/concurrent/Callable<Ljava/lang/Boolean;>;")]
	internal sealed class ParallelFetchCallable : global::java.lang.Object, global::java.util.concurrent.Callable
	{
		// Enclosing service, set once by the constructor and not reassigned by any method here.
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal PreparationService preparationService;

		[LineNumberTable(272)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.lang.Boolean call()
		{
			// The result is TRUE on every call, with no condition and no exception path.
			return java.lang.Boolean.TRUE;
		}

		[LineNumberTable(269)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ParallelFetchCallable(PreparationService service)
		{
			preparationService = service;
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Bridge | Modifiers.Synthetic | Modifiers.Public)]
		[Throws(new string[]
		{
			"java.lang.Exception"
		})]
		object global::java.util.concurrent.Callable.call()
		{
			// Entry point for callers holding the Callable interface. Casting this to the concrete
			// type selects the typed call overload, so the method does not recurse into itself.
			return (object)((dramevel.ip.bi.bics.dataaccess.preparation.impl.ParallelFetchCallable)this).call();
		}
	}
}
