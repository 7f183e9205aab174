/*
 * Task for a java.util.concurrent executor, used from PreparationRequestExecutor's metadata
 * prefetch. It first asks a query view whether it applies, passing a cancellation handler, and
 * initializes the view only when it does. The outcome of that check is returned as a Boolean. The
 * typed call method and the untyped Callable.call both run the same logic.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java;
using java.math;
using java.text;
using java.lang;
using java.io;
using java.util;
using java.util.regex;
using java.util.zip;
using java.util.concurrent;
using dramevel.ip.bi.bics.dataaccess.provider;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using dramevel.ip.bi.bics.service.generic;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation
{
	[SourceFile("PreparationRequestExecutor.java")]
	[InnerClass(null, 0)]
	[Signature("Ljava/lang/Object;Ljava/util/concurrent/Callable<Ljava/lang/Boolean;>;")]
	[EnclosingMethod("dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationRequestExecutor", "prefetchMetaData", "(Ljava.util.List;)V")]
	[Implements(new string[]
	{
		"java.util.concurrent.Callable"
	})]
	[Modifiers(Modifiers.Super)]
	internal sealed class PrefetchMetaDataCallable : java.lang.Object, Callable
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal PreparationRequestExecutor executor;

		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private INAQueryView queryView;

		// Passed only to the applicability check, not to initialization.
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private ExecutionCancellationHandler cancellationHandler;

		[LineNumberTable(new byte[]
		{
			160,
			129,
			114,
			102,
			139
		})]
		public java.lang.Boolean call()
		{
			// The check must come first: views that do not apply are never initialized. Exceptions
			// from either step propagate to the executor, which for a submitted task reaches the
			// Future's reader wrapped in ExecutionException.
			bool applicable = this.queryView.isApplicable(this.cancellationHandler);
			if (applicable)
			{
				this.queryView.initialization();
			}
			// Returns the check result, so true means initialization ran and completed without
			// throwing.
			return java.lang.Boolean.valueOf(applicable);
		}

		[LineNumberTable(239)]
		internal PrefetchMetaDataCallable(PreparationRequestExecutor executor, INAQueryView queryView, ExecutionCancellationHandler cancellationHandler)
		{
			this.executor = executor;
			this.queryView = queryView;
			this.cancellationHandler = cancellationHandler;
		}

		[Throws(new string[]
		{
			"java.lang.Exception"
		})]
		[Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
		[LineNumberTable(1)]
		object Callable.call()
		{
			// The untyped interface method forwards to the typed one, so callers that hold a plain
			// Callable get the same Boolean.
			return this.call();
		}
	}
}
