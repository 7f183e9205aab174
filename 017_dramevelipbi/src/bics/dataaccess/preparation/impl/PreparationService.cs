namespace dramevel.ip.bi.bics.dataaccess.preparation.impl
{
	using System;

	using IApplication = dramevel.ip.bi.@base.application.IApplication;
	using ServiceCreationResult = dramevel.ip.bi.@base.application.@base.ServiceCreationResult;
	using IPreparationSupport = dramevel.ip.bi.@base.application.preparation.IPreparationSupport;
	using PreparationContext = dramevel.ip.bi.@base.application.preparation.impl.PreparationContext;
	using PreparationEvent = dramevel.ip.bi.@base.application.preparation.PreparationEvent;
	using BaseService = dramevel.ip.bi.@base.application.service.@base.BaseService;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
	using ISelectorServiceDescriptionGeneric = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric;
	using IQueryViewInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal;
	using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
	using IRsResultSetManagerSimple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple;
	using ProviderQvConsumerCapabilities = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.ProviderQvConsumerCapabilities;
	using IThreadExecutorService = dramevel.ip.bi.bics.dataaccess.preparation.threading.IThreadExecutorService;
	using IProviderBundleService = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.bundle.IProviderBundleService;
	using IProviderBundleServiceServiceDescription = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.bundle.IProviderBundleServiceServiceDescription;
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using IServiceDescription = dramevel.ip.bi.@base.application.service.IServiceDescription;
	using IServiceManagement = dramevel.ip.bi.@base.application.service.IServiceManagement;
	using ISystemServiceDescription = dramevel.ip.bi.@base.application.service.ISystemServiceDescription;
	using IVariableProcessor = dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor;

	using Arrays = java.util.Arrays;
	using ArrayList = java.util.ArrayList;
	using HashMap = java.util.HashMap;
	using HashSet = java.util.HashSet;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using Map = java.util.Map;

	using Exception = java.lang.Exception;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	using RuntimeException = java.lang.RuntimeException;

	/// <summary>
	/// The preparation service is a application scope service. It should be used for create QueryViews at once or to prepare queryView collections (=QueryViewList).
	/// @version 4.0 
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.preparation.IPreparationService" })]
	public class PreparationService : BaseService, IPreparationService, IService, ISessionBoundObject
	{

		/// <summary>
		/// This method provides the possibility to create and prepare multiple \
		/// services at once, i.e. to create and prepare multiple QueryViews at once. \
		/// The request are processed in parallel if possible. \
		/// </summary>
		/// <param name="serviceDescriptions">list of service descriptions</param>
		/// <param name="owners">list of owners of the services created. Owners are needed for releaseService()</param>
		/// <returns> list of IQueryViewInternal </returns>
		[LineNumberTable((ushort)52)]
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelectorServiceDescriptionGeneric;>" +
	";Ljava/util/List<Ljava/lang/Object;>;)Ljava/util/List<Lcom/sap/ip/bi/base/application/serv" +
	"ice/IService;>;")]
		public virtual List createAndPrepareQueryViews(List serviceDescriptions, List owners)
		{
			// Defaults to creating services even where the system cannot prepare them.
			return createAndPrepareQueryViews(serviceDescriptions, owners, true);
		}

		/// <summary>
		/// This method provides the possibility to create multiple query views (qvs) at one. \
		/// The requests are processed in parallel if possible. </summary>
		/// <param name="serviceDescriptions">  list of serviceDescription s, typically qvSelectorServiceDescription  </param>
		/// <param name="owners">   owner the qvSelector should be associated with; typically a UqcQueryView; if this list only contains one entry, this entry will be used for all created queryViews  </param>
		/// <param name="createNotPreparableService"> if this value is set to false, and a query view not support preparation, it will not be created. The return list contain a "null" for this entry. </param>
		/// <returns>  list of generic services  </returns>
		[LineNumberTable(new byte[] {159, 127, 131, 172, 166, 166, 167, 104, 111, 105, 103, 98, 109, 111, 101, 103, 144, 127, 15, 133, 239, 50, 243, 83, 104, 111, 105, 109, 175, 103, 135, 104, 117, 111, 138, 108, 111, 101, 240, 56, 241, 77, 138, 103, 135, 119, 133, 103, 104, 112, 102, 107, 113, 106, 101, 108, 233, 56, 241, 78, 104, 117, 18, 241, 69, 233, 13, 243, 120, 140, 103, 135, 104, 117, 111, 138, 108, 111, 101, 240, 56, 241, 77, 177, 104, 117, 18, 241, 70})]
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelect" +
	"orServiceDescriptionGeneric;>;Ljava/util/List<Ljava/lang/Object;>;Z)Ljava/util/" +
	"List<Lcom/sap/ip/bi/base/application/service/IService;>;")]
		public virtual List createAndPrepareQueryViews(List serviceDescriptions, List owners, bool createNotPreparableService)
		{

			int createNotPreparableService_Renamed = (createNotPreparableService) ? 1 : 0;

			// Slots are filled by index, so the returned list matches serviceDescriptions in order
			// and size. A slot stays null when no service is created for it.
			IService[] result = new IService[serviceDescriptions.size()];

			/*
			 * Find systemAliases of all systems with services.
			 * The hashmap contains the services for each system alias
			 */
			ArrayList processedSystemAliasRegister = new ArrayList();
			// Maps each system alias to the positions of its descriptions in serviceDescriptions.
			// For example, aliases A, B, A give A -> [0, 2] and B -> [1].
			HashMap systemAliasMap = new HashMap();
			ArrayList nonSystemServiceAlias = new ArrayList();
			int serviceDescriptionSize = serviceDescriptions.size();
			for (int i = 0; i < serviceDescriptionSize; i++)
			{
				ISelectorServiceDescriptionGeneric selectorServiceDescription = (ISelectorServiceDescriptionGeneric) serviceDescriptions.get(i);
				string systemAlias = ((ISystemServiceDescription) selectorServiceDescription).getSystemAlias();
				if (systemAlias != null)
				{
					List list;
					if (systemAliasMap.containsKey(systemAlias))
						list = (List) systemAliasMap.get(systemAlias);
					else
					{
						list = new ArrayList();
						systemAliasMap.put(systemAlias, (ArrayList) list);
					}
					list.add(new int?((int) i));
				}
				else
				{
					// Descriptions without a system alias are collected separately and created
					// jointly after all aliased ones.
					nonSystemServiceAlias.add(new int?((int) i));
				}
			}


			/*
			 * For each system alias: get the services and create the services at once
			 */
			for (int services = 0; services < serviceDescriptionSize; services++)
			{
				ISelectorServiceDescriptionGeneric selectorServiceDescription = (ISelectorServiceDescriptionGeneric) serviceDescriptions.get(services);
				string systemAlias = ((ISystemServiceDescription) selectorServiceDescription).getSystemAlias();
				// Every index for an alias is handled the first time that alias is met. Later
				// entries with the same alias are skipped here, so each alias is created exactly
				// once.
				if (systemAlias == null || processedSystemAliasRegister.contains(systemAlias))
					continue;

				// get the services for the system alias
				List serviceList = (List)systemAliasMap.get(systemAlias);

				ArrayList processSDList = new ArrayList();
				ArrayList ownerList = new ArrayList();
				for (int i = 0; i < serviceList.size(); i++)
				{
					int serviceDescriptionIndex = ((int?)serviceList.get(i)).Value;
					ISelectorServiceDescriptionGeneric selectorServiceDescriptionTemp = (ISelectorServiceDescriptionGeneric) serviceDescriptions.get(serviceDescriptionIndex);

					// get the serviceDescription and the owner
					processSDList.add(selectorServiceDescriptionTemp);
					// A single owner applies to every description. Otherwise owners is read by the
					// original description index, so it must be at least as long as
					// serviceDescriptions.
					if (owners.size() == 1)
						ownerList.add(owners.get(0));
					else
						ownerList.add(owners.get(serviceDescriptionIndex));
				}

				bool preparationSupported = isPreparationSupportedForSystem(systemAlias);

				/*
				 * Create services at once or individually
				 */
				ArrayList services2;
				if (preparationSupported)
				{
					// The returned list is read back by position, so it must hold one entry per
					// description in processSDList order.
					services2 = new ArrayList(((IServiceManagement)getApplication()).createAndPrepareMultipleService(processSDList, ownerList));
				}
				else
				{
					// if system alias is not provided by an optional provider factory we are
					// in this case the services created individually
					services2 = new ArrayList();
					for (int index = 0; index < processSDList.size(); index++)
					{
						ISelectorServiceDescriptionGeneric sd = (ISelectorServiceDescriptionGeneric) processSDList.get(index);
						// A system without joint preparation either creates each service on its
						// own, or leaves a null slot and records NO_APPLICABLE_PREPARATION on the
						// description.
						if (createNotPreparableService_Renamed != 0)
						{
							object owner = ownerList.get(index);
							IService newly = ((IServiceDescription) sd).createService((IServiceManagement)getApplication(), owner);
							services2.add(newly);
						}
						else
						{
							((IServiceDescription) sd).setLastCreationAttemptResult(ServiceCreationResult.NO_APPLICABLE_PREPARATION);
							services2.add(null);
						}
					}
				}
				// write the result back
				for (int i = 0; i < serviceList.size(); i++)
				{
					int serviceDescriptionIndex = ((int?)serviceList.get(i)).Value;
					// Position i in services2 belongs to the description whose original index is
					// serviceList[i]. For example, A -> [0, 2] puts services2[0] in result[0] and
					// services2[1] in result[2].
					result[serviceDescriptionIndex] = (IService)services2.get(i);
				}

				// set this system alias as processed
				processedSystemAliasRegister.add(systemAlias);
			}

			/*
			 * "create" remaining selectors
			 */
			if (!nonSystemServiceAlias.isEmpty())
			{
				ArrayList processSDList = new ArrayList();
				ArrayList ownerList = new ArrayList();
				for (int i = 0; i < nonSystemServiceAlias.size(); i++)
				{
					int serviceDescriptionIndex = ((int?)nonSystemServiceAlias.get(i)).Value;
					ISelectorServiceDescriptionGeneric selectorServiceDescriptionTemp = (ISelectorServiceDescriptionGeneric) serviceDescriptions.get(serviceDescriptionIndex);


					// get the serviceDescription and the owner
					processSDList.add(selectorServiceDescriptionTemp);
					// The single-owner rule applies here too. With several owners, the list must
					// line up with serviceDescriptions by index.
					if (owners.size() == 1)
						ownerList.add(owners.get(0));
					else
						ownerList.add(owners.get(serviceDescriptionIndex));
				}
				// create the services at once
				List result2 = ((IServiceManagement)getApplication()).createAndPrepareMultipleService(processSDList, ownerList);

				// write the result back
				for (int i = 0; i < nonSystemServiceAlias.size(); i++)
				{
					int serviceDescriptionIndex = ((int?)nonSystemServiceAlias.get(i)).Value;
					// result2 is read by position in the same order as nonSystemServiceAlias.
					result[serviceDescriptionIndex] = (IService) result2.get(i);
				}
			}

			// Arrays.asList wraps the array, so the list has a fixed size.
			List returnValue = Arrays.asList(result);
			return returnValue;
		}

		/// <summary>
		/// determine if a system alias is provided by a system bundle with supports preparation
		/// </summary>
		/// <param name="systemAlias"> systemAlias to check </param>
		/// <returns> true if preparation is supported for the system alias, false otherwise </returns>
		[LineNumberTable(new byte[] {160, 69, 118, 103, 115, 98, 102, 103, 135})]
		private bool isPreparationSupportedForSystem(string systemAlias)
		{
			// A bundle service is created only to ask about preparation support and is released
			// right away with this as owner. A null bundle counts as unsupported.
			IProviderBundleServiceServiceDescription bundleSD = (IProviderBundleServiceServiceDescription) IProviderBundleService.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
			bundleSD.setSystemAlias(systemAlias);
			IProviderBundleService bundle = (IProviderBundleService) ((IServiceDescription) bundleSD).createService((IServiceManagement)getApplication(), this);
			int retVal = (false) ? 1 : 0;
			if (bundle != null)
			{
				retVal = (bundle.supportsPreparation()) ? 1 : 0;
				bundle.releaseService(this);
			}
			return retVal != 0;
		}

		/// <summary>
		/// This method executes the result set fetch in parallel using a thread
		/// executor service.
		/// </summary>
		/// <param name="queryViewList">
		///            List of query views for which the result set fetch is required </param>
		/// <param name="threadService">
		///            Thread service used for parallelization threads </param>
		[LineNumberTable(new byte[] {160, 142, 108, 120, 232, 72, 232, 55, 232, 76, 232, 72, 127, 42, 103, 141})]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQuery" +
	"View;>;Lcom/sap/ip/bi/bics/dataaccess/preparation/threading/IThreadExecutorService;)" +
	"V")]
		private void performParallelFetch(List queryViewList, IThreadExecutorService threadService)
		{

			// Tasks go into a HashSet, so submission order is not tied to list order.
			HashSet set = new HashSet(queryViewList.size());

			for (Iterator iter = queryViewList.iterator(); iter.hasNext();)
			{

				IQueryView qv = (IQueryView) iter.next();
				ResultSetFetchCallable task = new ResultSetFetchCallable(this, qv);
				set.add(task);
			}

			ParallelFetchCallable logger = new ParallelFetchCallable(this);

			try
			{
				threadService.submitTasks(set, logger);
			}
			catch (Exception e)
			{
				// The checked exception from submitTasks is wrapped so that it propagates
				// unchecked to callers of prepareResultSetFetch.
				throw new RuntimeException(e);
			}
		}

		/// <summary>
		/// This method executes a result set fetch for all query view objects on
		/// the query view list sequentially
		/// </summary>
		/// <param name="queryViewList">
		///            List of query view objects on which result set fetch is
		///            required </param>
		[LineNumberTable(new byte[] {160, 136, 120, 39, 168})]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQuery" +
	"View;>;)V")]
		private void performSequentialFetch(List queryViewList)
		{
			for (Iterator iter = queryViewList.iterator(); iter.hasNext();)
			{
				// The result set is requested only to load it; the returned value is discarded.
				IQueryView qv = (IQueryView) iter.next();
				((IRsResultSetManagerSimple)qv).getResultSet();
			}
		}

		/// <summary>
		/// creates and prepares multiple services at once, i.e. creates and prepares multiple QueryViews at once.
		/// The request are processed in parallel if possible. </summary>
		/// <param name="serviceDescriptions"> list of service descriptions </param>
		/// <param name="owner">  owner of the services created. Owner is needed for releaseService()  </param>
		/// <returns> list of IQueryView </returns>
		[LineNumberTable(new byte[] {159, 183, 103, 104})]
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelect" +
	"orServiceDescriptionGeneric;>;Ljava/lang/Object;)Ljava/util/List<Lcom/sap/ip/b" +
	"i/base/application/service/IService;>;")]
		public virtual List createAndPrepareQueryViews(List serviceDescriptions, object owner)
		{
			// prepare arguments 
			ArrayList ownerList = new ArrayList(1);
			ownerList.add(owner);

			// Passing a one-element owner list makes this owner apply to every created view.
			return createAndPrepareQueryViews(serviceDescriptions, ownerList);
		}

		/// <summary>
		/// This method provides the capability to prepare variable processor with out execution.
		/// Typically this method is only called by an internal BICS or application programs do not need this function
		/// in a preparation phase.
		/// </summary>
		/// <param name="processor">  variable processor to prepare </param>
		[LineNumberTable(new byte[] {160, 85, 107, 103, 107})]
		public virtual bool prepareAndSubmitVariableProcessor(IVariableProcessor processor)
		{
			// The processor is submitted only while preparation mode is active. The mode is
			// switched off again even if submitVariables throws.
			getApplication().activatePreparationMode();
			try
			{
				bool resultSetCreated = processor.submitVariables();
				return resultSetCreated;
			}
			finally
			{
				getApplication().deactivatePreparationMode();
			}
		}

		/// <summary>
		/// This method provides the possibility to create a prepared ResultSet objet for all query view objects on the query view list \
		/// at once/in parallel.
		/// </summary>
		/// <param name="queryViewList">  List of query view objects on which common preparation steps should be performed  </param>
		/// <param name="fetchResultSet"> if true, the result set will be fetched actually  </param>
		[LineNumberTable(new byte[] {159, 90, 131, 113, 193, 140, 98, 103, 142, 127, 10, 108, 137, 108, 238, 56, 237, 78, 134, 102, 161, 127, 2, 120, 103, 105, 195, 103})]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/I" +
	"QueryView;>;Z)V")]
		public virtual void prepareResultSetFetch(List queryViewList, bool fetchResultSet)
		{

			int fetchResultSet_Renamed = (fetchResultSet) ? 1 : 0;

			// A null or empty list returns at once and runs no preparation steps.
			if (queryViewList == null || queryViewList.isEmpty())
				return;

			PreparationContext ctx = new PreparationContext(getSessionAnchor());
			int parallelResultSetFetch = 1;

			/* Check the queryviews if they support preparation and execute the prepareForEvent method of the
			 * queryviews.
			 * Check if the query view list can be processed in parallel
			 */
			for (int i = 0; i < queryViewList.size(); i++)
			{

				IQueryView qv = (IQueryView) queryViewList.get(i);

				// Parallel fetching stays enabled only while every view's provider supports it.
				// One provider without PARALLEL_RESULTSET_FETCH_ACROSS_QUERYVIEWS switches it off
				// for the whole list.
				parallelResultSetFetch = (parallelResultSetFetch != 0 && ((IQueryViewInternal)qv).getProviderObject().supports(ProviderQvConsumerCapabilities.PARALLEL_RESULTSET_FETCH_ACROSS_QUERYVIEWS)) ? 1 : 0;

				/*
				 * ask the qv if it supports preparation. If true call prepareForEvent
				 */
				if (qv is IPreparationSupport)
				{
					IPreparationSupport pSupporter = (IPreparationSupport) qv;
					if (pSupporter.supportsPreparation())
						pSupporter.prepareForEvent(PreparationEvent.QUERY_VIEW_BEFORE_RESULT_SET, ctx);
				}
			}

			/*
			 * execute all preparation steps of the queryviews and opt systems
			 */

			ctx.executePreparationSteps();

			// With fetchResultSet false, only preparation runs and no result set is read.
			if (fetchResultSet_Renamed == 0)
				return;


			/*
			 * Perform a parallel fetch of result sets if all the qvs support
			 * parallelism and the application parameter
			 * "ENABLE_PARALLEL_RESULTSET_FETCH_ACROSS_QUERYVIEWS" is enabled
			 */
			if (parallelResultSetFetch != 0 && getApplication().getProperties().getBooleanValue("ENABLE_PARALLEL_RESULTSET_FETCH_ACROSS_QUERYVIEWS", false))
			{
				// When no thread executor service can be created, the fetch falls back to the
				// sequential path below.
				IThreadExecutorService threadService = (IThreadExecutorService) IThreadExecutorService.SERVICE_TYPE.createService((IServiceManagement)getApplication(), this);
				if (threadService != null)
				{
					try
					{
						performParallelFetch(queryViewList, threadService);
					}
					finally
					{
						getApplication().releaseService(threadService, this);
					}
					return;
				}
			}



			/*
			 * If "ENABLE_PARALLEL_RESULTSET_FETCH_ACROSS_QUERYVIEWS" is disabled
			 * or not all qvs support parallelism the result set fetch is done
			 * sequentially
			 */
			performSequentialFetch(queryViewList);
		}

		/// <summary>
		/// release and prepare BICS queryviews
		/// </summary>
		[LineNumberTable(new byte[] {160, 171, 141})]
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelect" +
	"or;>;Ljava/util/List<Ljava/lang/Object;>;)V")]
		public virtual void releaseAndPrepareQueryViews(List selectorServices, List owners)
		{
			((IServiceManagement)getApplication()).releaseAndPrepareMultipeSerices(selectorServices, owners);
		}

		/// <summary>
		/// release and prepare BICS queryview
		/// </summary>
		[LineNumberTable(new byte[] {160, 177, 109})]
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelect" +
	"or;>;Ljava/lang/Object;)V")]
		public virtual void releaseAndPrepareQueryViews(List selectorServices, object owner)
		{
			((IServiceManagement)getApplication()).releaseAndPrepareMultipeSerices(selectorServices, owner);
		}

		[LineNumberTable((ushort)37)]
		public PreparationService() : base()
		{
		}

		/// <summary>
		/// this method is invoked during the configuration </summary>
		public override void initialization()
		{
		}

		/// <summary>
		/// This method determines whether the service is applicable to use under the
		/// given circumstances.s
		/// </summary>
		/// <returns> true if the service can be used </returns>
		public override bool isApplicable()
		{
			return true;
		}

		/// <summary>
		/// This method indicates whether the service is shareable among different
		/// user sessions. I.e. whether the service implements an application scope. </summary>
		/// <returns> <code>true</code> if the service is shareable, <code>false</code> if not. </returns>
		public override bool isShareable()
		{
			// Shared across user sessions, so this service keeps no per-call state in fields; all
			// state stays in locals.
			return true;
		}
	}

}
