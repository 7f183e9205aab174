/*
 * Runs preparation steps against an InA backend: it picks out PreparationStepRequest instances,
 * groups them by request type and hands each group to a matching handler. executePreparationSteps
 * groups runs of steps that share a type, and flushSteps dispatches each group through a lazily
 * built table keyed by the type's ordinal. Metadata and result set groups become tasks submitted
 * together to a thread executor service taken from the application. Close groups are merged into
 * one close request. The two prefetch paths share one cancellation handler per call, record a
 * statistic event and move executedState through OPEN, SEND and EXECUTED; executeSteps checks that
 * state for CANCELLED to decide whether a failure is rethrown.
 */
using System;

using dramevel.ip.bi.bics.service.model.impl.request;
using dramevel.ip.bi.@base.application.statistic;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation
{
	public class PreparationRequestExecutor : java.lang.Object, dramevel.ip.bi.@base.application.preparation.IPreparationExecutor
	{
		static PreparationRequestExecutor()
		{
			// Both event types use PARALLEL_EXECUTION handling; prefetchResultSet and
			// prefetchMetaData start and end events of these types around their work.
			PreparationRequestExecutor.PREFETCH_INA_RESULT_SET = dramevel.ip.bi.@base.application.statistic.StatisticEventType.create(21010, "Prefetch InA Result Set", dramevel.ip.bi.@base.application.statistic.StatisticHandleType.PARALLEL_EXECUTION);
			PreparationRequestExecutor.PREFETCH_INA_META_DATA = dramevel.ip.bi.@base.application.statistic.StatisticEventType.create(21011, "Prefetch InA Meta Data", dramevel.ip.bi.@base.application.statistic.StatisticHandleType.PARALLEL_EXECUTION);
		}

		public virtual void executePreparationStep(dramevel.ip.bi.@base.application.preparation.IPreparationStep step)
		{
			// Steps of any other IPreparationStep type are ignored without error.
			if (step is PreparationStepRequest)
			{
				PreparationStepRequest preparationStepRequest = (PreparationStepRequest) step;
				this.flushSteps(preparationStepRequest.getType(), java.util.Collections.singletonList(preparationStepRequest));
			}
		}

		/// <summary>
		/// Groups only consecutive steps of equal type, so order is kept. For example, MetaData,
		/// MetaData, ResultSet, MetaData gives three flushes: [MetaData, MetaData], then
		/// [ResultSet], then [MetaData].
		/// </summary>
		public virtual void executePreparationSteps(java.util.List steps)
		{
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
			PreparationStepRequest.RequestType requestType = null;
			for (int i = 0; i < steps.size(); i++)
			{
				dramevel.ip.bi.@base.application.preparation.IPreparationStep step = (dramevel.ip.bi.@base.application.preparation.IPreparationStep) steps.get(i);
				// Steps of other types are skipped and do not split a run, so MetaData, other,
				// MetaData is still flushed as one group.
				if (step is PreparationStepRequest)
				{
					PreparationStepRequest preparationStepRequest = (PreparationStepRequest) step;
					PreparationStepRequest.RequestType type = preparationStepRequest.getType();
					// A change of type flushes the group collected so far. flushSteps clears
					// arrayList afterwards, so the same list is reused for the next group.
					if (requestType != null && type != requestType)
					{
						this.flushSteps(requestType, arrayList);
					}
					requestType = type;
					arrayList.add(preparationStepRequest);
				}
			}
			// Flushes the last group, which the loop never reaches a type change for; an input
			// with no PreparationStepRequest flushes nothing.
			if (!arrayList.isEmpty())
			{
				this.flushSteps(requestType, arrayList);
			}
		}

		private void flushSteps(PreparationStepRequest.RequestType type, java.util.List requestSteps)
		{
			// The table maps MetaData to 1, ResultSet to 2 and Close to 3. Any ordinal not set
			// there stays 0, matches no case, and its steps are only cleared.
			switch (PreparationRequestExecutor.getRequestTypeSwitchMap()[type.ordinal()])
			{
			case 1:
				this.prefetchMetaData(requestSteps);
				break;
			case 2:
				this.prefetchResultSet(requestSteps);
				break;
			case 3:
				this.bundleClose(requestSteps);
				break;
			}
			// Clearing here empties the caller's list, which executePreparationSteps relies on to
			// start its next group empty.
			requestSteps.clear();
		}

		private dramevel.ip.bi.bics.service.model.impl.request.MetaDataRequest getMetaDataRequestFromSelector(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView selector)
		{
			DataSource dataSource = selector.getDataSource();
			// A null result tells bundleMetaData to leave this step out of the batch and not mark
			// it executed.
			return (dataSource == null) ? null : new MetaDataRequest(selector, dataSource);
		}

		public virtual string getSystemAlias()
		{
			return this.systemAlias;
		}

		public PreparationRequestExecutor(dramevel.ip.bi.@base.application.IApplicationBase application, string systemAlias)
		{
			// The state starts OPEN; each prefetch resets it to OPEN before work begins.
			this.executedState = INARequest.ExecutionState.OPEN;
			this.application = application;
			this.systemAlias = systemAlias;
		}

		/// <summary>
		/// Sends the metadata requests of all steps as one BatchRequest, then hands the entries of
		/// the response's "Batch" array to the selectors in step order.
		/// </summary>
		private void bundleMetaData(java.util.List requestSteps)
		{
			BatchRequest batchRequest = null;
			global::java.util.Iterator iterator = requestSteps.iterator();
			while (iterator.hasNext())
			{
				PreparationStepRequest preparationStepRequest = (PreparationStepRequest) iterator.next();
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView selector = preparationStepRequest.getSelector();
				if (batchRequest == null)
				{
					// The batch uses the connection and application of the first step's selector;
					// later steps are added to the same batch whatever their own connection.
					batchRequest = new BatchRequest(selector.initializeConnection(), selector.getApplication());
				}
				MetaDataRequest metaDataRequestFromSelector = this.getMetaDataRequestFromSelector(selector);
				if (metaDataRequestFromSelector != null)
				{
					batchRequest.addRequest(metaDataRequestFromSelector);
					preparationStepRequest.setIsExecuted(metaDataRequestFromSelector);
				}
			}
			if (batchRequest != null)
			{
				dramevel.ip.bi.bics.json.api.IJsonObject response = batchRequest.postRequest();
				dramevel.ip.bi.bics.json.api.IJsonArray jsonArray = (dramevel.ip.bi.bics.json.api.IJsonArray) response.getJSONArray("Batch");
				java.util.Iterator iterator3 = jsonArray.iterator();
				dramevel.ip.bi.bics.json.api.IJsonObject iJsonObject = null;
				java.util.Iterator iterator4 = requestSteps.iterator();
				while (iterator4.hasNext())
				{
					PreparationStepRequest preparationStepRequest2 = (PreparationStepRequest) iterator4.next();
					dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView selector2 = preparationStepRequest2.getSelector();
					dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription = selector2.getServiceDescription();
					string providerName = (string) serviceDescription.getPropertiesExt().get("INFO_PROVIDER");
					if (providerName == null)
					{
						providerName = (string) serviceDescription.getPropertiesExt().get("SELECTION_OBJECT");
					}
					// An entry is held until some selector's parseMetadata accepts it, and only
					// then is the next entry taken. For example, with steps A, B, C and entries
					// r1, r2: A accepts r1, B rejects r2, so C is offered r2.
					if (iJsonObject == null && iterator3.hasNext())
					{
						iJsonObject = (dramevel.ip.bi.bics.json.api.IJsonObject) iterator3.next();
					}
					// Steps whose service description has neither INFO_PROVIDER nor
					// SELECTION_OBJECT do not take an entry, so the held entry goes on to the next
					// step.
					if (providerName != null && iJsonObject != null)
					{
						if (selector2.parseMetadata(iJsonObject))
						{
							iJsonObject = null;
						}
					}
				}
			}
		}

		/// <summary>
		/// Collects the info provider instance ids of all steps into one CloseRequest on the first
		/// selector's connection and posts it once; an empty list posts nothing.
		/// </summary>
		internal virtual void bundleClose(java.util.List requestSteps)
		{
			CloseRequest closeRequest = null;
			global::java.util.Iterator iterator = requestSteps.iterator();
			while (iterator.hasNext())
			{
				PreparationStepRequest preparationStepRequest = (PreparationStepRequest) iterator.next();
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView selector = preparationStepRequest.getSelector();
				if (closeRequest == null)
				{
					closeRequest = new CloseRequest(selector.getConnection(), selector.getApplication());
				}
				closeRequest.addInstanceId(selector.getInfoProvider().getInstanceId());
				// Every step is marked executed with the same shared close request before anything
				// is posted.
				preparationStepRequest.setIsExecuted(closeRequest);
			}
			if (closeRequest != null)
			{
				closeRequest.postRequest();
			}
		}

		private void prefetchResultSet(java.util.List requestSteps)
		{
			lock (this.executedState)
			{
				this.executedState = INARequest.ExecutionState.OPEN;
			}
			dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = this.application.getStatisticManagerBase().startEvent(PreparationRequestExecutor.PREFETCH_INA_RESULT_SET);
			dramevel.ip.bi.bics.service.threading.IThreadExecutorService threadExecutorService = (dramevel.ip.bi.bics.service.threading.IThreadExecutorService) dramevel.ip.bi.bics.service.threading.IThreadExecutorService.SERVICE_TYPE.createService((dramevel.ip.bi.@base.application.service.IServiceManagement) this.application, this);
			if (threadExecutorService == null)
			{
				// Without a thread service no prefetch runs: the steps are dropped, the statistic
				// event is still ended, and the method returns normally.
				dramevel.ip.bi.bics.service.connection.ina.logging.INALogger.debug((dramevel.ip.bi.@base.application.IApplication) this.application, "EMPTY_MESSAGE", new string[]
				{
					"InA Result Set Prefetch not possible"
				});
				requestSteps.clear();
				this.application.getStatisticManagerBase().endEvent(statisticEvent);
				return;
			}
			dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler executionCancellationHandler = new dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler();
			global::java.util.HashSet hashSet = new global::java.util.HashSet(requestSteps.size());
			global::java.util.Iterator iterator = requestSteps.iterator();
			while (iterator.hasNext())
			{
				PreparationStepRequest preparationStepRequest = (PreparationStepRequest) iterator.next();
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView selector = preparationStepRequest.getSelector();
				// Initialization runs on the calling thread, one selector after another, before
				// any task is submitted.
				selector.initialization();
				// All tasks share one cancellation handler, which is also given to the cancel
				// callable, so a cancellation reaches every task of this group.
				PreparationRequestExecutor_1 task = new PreparationRequestExecutor_1(this, selector, executionCancellationHandler);
				// A HashSet holds the tasks, so the executor gets no particular order and need not
				// follow the order of the steps.
				hashSet.add(task);
			}
			java.util.concurrent.Callable cancelCallable = this.getCancelCallable(requestSteps, executionCancellationHandler);
			try
			{
				// The error template names the failure for INARuntimeException; the result set
				// path uses PREPARE_RS_ERROR and the metadata path PREPARE_MD_ERROR.
				this.executeSteps(threadExecutorService, hashSet, cancelCallable, "PREPARE_RS_ERROR");
			}
			finally
			{
				((dramevel.ip.bi.@base.application.service.IServiceManagement) this.application).releaseService(threadExecutorService, this);
			}
			// This line runs only when executeSteps returns normally; the finally block above
			// releases the service either way.
			this.application.getStatisticManagerBase().endEvent(statisticEvent);
		}

		/// <summary>
		/// Works like prefetchResultSet but builds PrefetchMetaDataCallable tasks and makes no
		/// initialization call before submitting.
		/// </summary>
		private void prefetchMetaData(java.util.List requestSteps)
		{
			lock (this.executedState)
			{
				this.executedState = INARequest.ExecutionState.OPEN;
			}
			dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = this.application.getStatisticManagerBase().startEvent(PreparationRequestExecutor.PREFETCH_INA_META_DATA);
			dramevel.ip.bi.bics.service.threading.IThreadExecutorService threadExecutorService = (dramevel.ip.bi.bics.service.threading.IThreadExecutorService) dramevel.ip.bi.bics.service.threading.IThreadExecutorService.SERVICE_TYPE.createService((dramevel.ip.bi.@base.application.service.IServiceManagement) this.application, this);
			if (threadExecutorService == null)
			{
				dramevel.ip.bi.bics.service.connection.ina.logging.INALogger.debug((dramevel.ip.bi.@base.application.IApplication) this.application, "EMPTY_MESSAGE", new string[]
				{
					"InA Meta Data Prefetch not possible"
				});
				requestSteps.clear();
				this.application.getStatisticManagerBase().endEvent(statisticEvent);
				return;
			}
			global::java.util.HashSet hashSet = new global::java.util.HashSet(requestSteps.size());
			dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler executionCancellationHandler = new dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler();
			global::java.util.Iterator iterator = requestSteps.iterator();
			while (iterator.hasNext())
			{
				PreparationStepRequest preparationStepRequest = (PreparationStepRequest) iterator.next();
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView selector = preparationStepRequest.getSelector();
				PrefetchMetaDataCallable task = new PrefetchMetaDataCallable(this, selector, executionCancellationHandler);
				hashSet.add(task);
			}
			java.util.concurrent.Callable cancelCallable = this.getCancelCallable(requestSteps, executionCancellationHandler);
			try
			{
				this.executeSteps(threadExecutorService, hashSet, cancelCallable, "PREPARE_MD_ERROR");
			}
			finally
			{
				((dramevel.ip.bi.@base.application.service.IServiceManagement) this.application).releaseService(threadExecutorService, this);
			}
			this.application.getStatisticManagerBase().endEvent(statisticEvent);
		}

		private java.util.concurrent.Callable getCancelCallable(java.util.List requestSteps, dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler cancellationHandler)
		{
			// The callable gets this executor, the steps and the cancellation handler shared by
			// the tasks, and is passed to submitTasks together with them.
			CancelCallable result = new CancelCallable(this, requestSteps, cancellationHandler);
			return result;
		}

		private void executeSteps(dramevel.ip.bi.bics.service.threading.IThreadExecutorService threadService, java.util.Set tasks, java.util.concurrent.Callable cancelCallable, string errorTemplate)
		{
			// SEND marks that tasks are handed to the thread service. A failure is later compared
			// with CANCELLED, which this method itself never sets.
			lock (this.executedState)
			{
				this.executedState = INARequest.ExecutionState.SEND;
			}
			try
			{
				threadService.submitTasks(tasks, cancelCallable);
			}
			catch (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INAProcessingCancelledException ex)
			{
				throw new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException(errorTemplate, null, ex);
			}
			catch (java.lang.Exception e)
			{
				// Any other failure is rethrown wrapped unless executedState is CANCELLED at that
				// moment; then it is swallowed and the state below is still set.
				bool allDone = true;
				lock (this.executedState)
				{
					if (this.executedState == INARequest.ExecutionState.CANCELLED)
					{
						allDone = false;
					}
				}
				if (allDone)
				{
					throw new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException(errorTemplate, null, e);
				}
			}
			// Reached after success or after a swallowed failure, so EXECUTED does not by itself
			// mean every task succeeded.
			lock (this.executedState)
			{
				this.executedState = INARequest.ExecutionState.EXECUTED;
			}
		}

		/// <summary>
		/// Builds the ordinal table on first use and caches it in a static field. Without locking,
		/// two threads calling at once may each build one; both hold the same entries.
		/// </summary>
		internal static int[] getRequestTypeSwitchMap()
		{
			int[] switchMap = PreparationRequestExecutor.requestTypeSwitchMap;
			if (switchMap != null)
			{
				return switchMap;
			}
			switchMap = new int[PreparationStepRequest.RequestType.values().Length];
			switchMap[PreparationStepRequest.RequestType.Close.ordinal()] = 3;
			switchMap[PreparationStepRequest.RequestType.MetaData.ordinal()] = 1;
			switchMap[PreparationStepRequest.RequestType.ResultSet.ordinal()] = 2;
			return PreparationRequestExecutor.requestTypeSwitchMap = switchMap;
		}

		private dramevel.ip.bi.@base.application.IApplicationBase application;

		private string systemAlias;
		/// <summary>
		/// Internal, so code elsewhere in the assembly can read or set it; executeSteps reads it
		/// after a failure to tell a cancellation from an error.
		/// </summary>
		internal INARequest.ExecutionState executedState;
		internal static dramevel.ip.bi.@base.application.statistic.StatisticEventType PREFETCH_INA_RESULT_SET;

		internal static dramevel.ip.bi.@base.application.statistic.StatisticEventType PREFETCH_INA_META_DATA;

		private static int[] requestTypeSwitchMap;
	}
}
