using java.util.concurrent;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using java.util;
using System;

namespace dramevel.ip.bi.bics.service.threading
{

	/// <summary>
	/// Provides a way to run a sub tasks in parallel. Short running tasks (such as reading of a few
	/// <see cref="IAttributeResultSet"/> rows) should be done sequentially. In general the main thread should always
	/// be part of the tasks and not just wait for other threads.
	/// 
	/// @version 7.3
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.base.application.service.IService"})]
	public interface IThreadExecutorService : IService, ISessionBoundObject
	{

		/// <summary>
		/// Service Type definition for the service
		/// </summary>
		[SignatureAttribute("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/service/threading/IThreadExecutorServiceDescription;Lcom/sap/ip/bi/bics/service/threading/IThreadExecutorService;>;"
		)]
		public static readonly ServiceType SERVICE_TYPE = ServiceType.create("THREAD_EXECUTOR_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IThreadExecutorService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IThreadExecutorServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ThreadExecutorServiceDescription).TypeHandle));

		/// <summary>
		/// Submit task as single task </summary>
		/// <param name="task"> task which should be executed now </param>
		/// @param <T> task result type </param>
		/// <returns> Future task </returns>
		[SignatureAttribute("<T:Ljava/lang/Object;>(Ljava/util/concurrent/Callable<TT;>;)Ljava/util/concurrent/Future<TT;>;")]
		Future submitTask(Callable task);

		/// <summary>
		/// Submit the List of tasks asynchronously and returns a Collection of Futures when all the tasks finished.
		/// 
		/// The size of the returned Collection is the size of the input Collection. 
		/// 
		/// If one of the Futures fails for an Exception the other tasks in the Collection will be Cancelled.
		/// 
		/// The order of the Futures result in the returned Collection is the same as the order of the tasks in the input Collection.
		/// 
		/// If one of the futures will return false, the other tasks will me cancelled and a exception will be thrown.
		/// 
		/// </summary>
		/// <param name="tasks"> Collection of tasks should be executed </param>
		/// <param name="checkCallable"> will checked after every Future. Result of the checkCallable true / false will
		///          define the result of the following checks / Futures and of the whole method.
		///          
		///          E.g if the checkCallable will return false
		///          - all the following Futures will be canceled
		///          - the method will throw an exception </param>
		/// @param <S> the last object will be asynchronously checked onto the condition. If false, the future check will be canceled.
		/// @param <T> the collection of tasks should be prosecuted </param>
		/// <returns> the collection of all Future results in the input order.</returns>
		/// <exception cref="Exception"> if at least one task failed or checkCallable result is false </exception>
		[SignatureAttribute("<T:Ljava/lang/Object;S::Ljava/util/Collection<Ljava/util/concurrent/Callable<TT;>;>;>(TS;Ljava/util/concurrent/Callable<Ljava/lang/Boolean;>;)Ljava/util/Collection<TT;>;")]
		[Throws(new string[]{"java.lang.Exception"})]
		Collection submitTasks(Collection tasks, Callable checkCallable);
	}
}
