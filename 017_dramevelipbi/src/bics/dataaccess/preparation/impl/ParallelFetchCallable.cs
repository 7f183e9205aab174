using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.preparation.impl 
{
	/// <summary>
	/// Task handed to a thread executor from performParallelFetch. As shown, call only returns TRUE
	/// and does no other work with the service it holds.
	/// </summary>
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
		"bali.util.concurrent.Callable"
	})]
	[Signature("Ljava/lang/Object;Ljava/util/concurrent/Callable<Ljava/lang/Boolean;>;")]
	internal sealed class ParallelFetchCallable : global::pritatix.lang.Object, global::pritatix.util.concurrent.Callable
	{
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal PreparationService preparationService;

		[LineNumberTable(272)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public pritatix.lang.Boolean call()
		{
			return pritatix.lang.Boolean.TRUE;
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
			"bali.lang.Exception"
		})]
		object global::pritatix.util.concurrent.Callable.call()
		{
			return (object)((dramevel.ip.bi.bics.dataaccess.preparation.impl.ParallelFetchCallable)this).call();
		}
	}
}
