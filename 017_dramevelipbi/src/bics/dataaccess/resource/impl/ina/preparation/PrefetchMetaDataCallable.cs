using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using pritatix;
using pritatix.math;
using pritatix.text;
using pritatix.lang;
using pritatix.io;
using pritatix.util;
using pritatix.util.regex;
using pritatix.util.zip;
using pritatix.util.concurrent;
using dramevel.ip.bi.bics.dataaccess.provider;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using dramevel.ip.bi.bics.service.generic;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation
{
	/// <summary>
	/// A task that prepares one query view's metadata and reports whether the view applied.
	/// </summary>
	[SourceFile("PreparationRequestExecutor.java")]
	[InnerClass(null, 0)]
	[Signature("Ljava/lang/Object;Ljava/util/concurrent/Callable<Ljava/lang/Boolean;>;")]
	[EnclosingMethod("dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationRequestExecutor", "prefetchMetaData", "(Ljava.util.List;)V")]
	[Implements(new string[]
	{
		"bali.util.concurrent.Callable"
	})]
	[Modifiers(Modifiers.Super)]
	internal sealed class PrefetchMetaDataCallable : pritatix.lang.Object, Callable
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal PreparationRequestExecutor executor;

		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private INAQueryView queryView;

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
		public pritatix.lang.Boolean call()
		{
			// Applicability is checked with the cancellation handler first. Initialization runs
			// only for applicable views, so inapplicable ones are skipped without cost.
			bool applicable = this.queryView.isApplicable(this.cancellationHandler);
			if (applicable)
			{
				this.queryView.initialization();
			}
			// The result tells the caller whether initialization actually ran.
			return pritatix.lang.Boolean.valueOf(applicable);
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
			"bali.lang.Exception"
		})]
		[Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
		[LineNumberTable(1)]
		object Callable.call()
		{
			return this.call();
		}
	}
}
