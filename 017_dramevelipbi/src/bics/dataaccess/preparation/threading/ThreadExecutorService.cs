/*
 * Runs callables on a shared executor pool for as long as the service lives. initialization
 * creates the pool, submitTask hands one callable to it, submitTasks submits a whole batch and
 * then waits for every result, and destroy shuts the pool down before the base cleanup. The pool
 * field is set only in initialization, so that call has to come before any submission.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.bics.dataaccess.preparation.threading;
using dramevel.ip.bi.bics.service.threading;
using dramevel.ip.bi.bics.exceptions;
using java;
using java.lang;
using java.util;
using java.util.concurrent;

namespace dramevel.ip.bi.bics.dataaccess.preparation.threading
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.preparation.threading.IThreadExecutorService" })]
	[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseService<Lcom/sap/ip/bi/bics/dataaccess/preparation/threading/IThreadExecutorService;>;Lcom/sap/ip/bi/bics/dataaccess/preparation/threading/IThreadExecutorService;")]
	public class ThreadExecutorService : dramevel.ip.bi.@base.application.service.@base.BaseService, IThreadExecutorService, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Created in initialization and shut down in destroy; every submission in this class goes
		// through it.
		[NameSig("pool", "Ljava.util.concurrent.ExecutorService;")]
		private ExecutorService pool;
		
		#region Constructors

		[LineNumberTable(23)]
		public ThreadExecutorService()
		{
		}

		#endregion
		#region Methods

		public override bool isApplicable()
		{
			return true;
		}

		[LineNumberTable(61)]
		[Signature("<T:Ljava/lang/Object;>(Ljava/util/concurrent/Callable<TT;>;)Ljava/util/concurrent/Future<TT;>;")]
		public virtual java.util.concurrent.Future submitTask(java.util.concurrent.Callable task)
		{
			// Returns at once with a future, while the callable runs on a pool thread.
			return this.pool.submit(task);
		}

		[LineNumberTable(51)]
		public override void initialization()
		{
			this.pool = new ThreadPoolExecutor();
		}

		public override bool isShareable()
		{
			return true;
		}

		[LineNumberTable(new byte[]
		{
			16, 108, 120, 46, 200, 108, 123, 46, 169
		})]
		[Throws(new string[] { "java.lang.InterruptedException", "java.util.concurrent.ExecutionException" })]
		[Signature("<T:Ljava/lang/Object;S::Ljava/util/Collection<Ljava/util/concurrent/Callable<TT;>;>;>(TS;Ljava/util/concurrent/Callable<Ljava/lang/Boolean;>;)Ljava/util/Collection<TT;>;")]
		public virtual java.util.Collection submitTasks(java.util.Collection tasks, java.util.concurrent.Callable cancelCallable)
		{
			// All tasks are submitted before any result is awaited, so they can run in parallel
			// rather than one after another.
			HashSet hashSet = new HashSet(tasks.size());
			Iterator iterator = tasks.iterator();
			while (iterator.hasNext())
			{
				Callable callable = (Callable)iterator.next();
				hashSet.add(submitTask(callable));
			}
			// Results go into a set, so their order is lost and equal results merge: three tasks
			// returning 1, 1 and 2 give a two-element collection {1, 2}.
			HashSet hashSet2 = new HashSet(hashSet.size());
			Iterator iterator2 = hashSet.iterator();
			while (iterator2.hasNext())
			{
				java.util.concurrent.Future future = (java.util.concurrent.Future)iterator2.next();
				// get blocks until that task finishes; a task that threw makes this rethrow as
				// ExecutionException and stops collecting the remaining results.
				hashSet2.add(future.@get());
			}
			return hashSet2;
		}

		[LineNumberTable(new byte[]
		{
			30, 220, 102
		})]
		public override void destroy()
		{
			// The guard covers destroy running when initialization never set the pool.
			if (this.pool != null)
			{
				// shutdown refuses new submissions but lets already queued tasks finish, without
				// waiting for them.
				this.pool.shutdown();
			}
			base.destroy();
		}

		[HideFromJava]
		dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
		{
			return __n1756ead56718482edca34106();
		}

		#endregion
	}
}
