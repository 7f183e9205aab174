using System;
using System;

using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.bics.dataaccess.preparation
{
	/// <summary>
	/// Service for the preparation of <code>QueryView</code>s. "Preparation" means 
	/// - OPTIONAL create query view
	/// - adding starting/context variable values
	/// - run processor
	/// - OPTIONAL setup query view
	/// (- OPTIONAL transaction as one commit?
	///  - OPTIONAL create\setup query view only if dependencies are fulfilled?
	///  - OPTIONAL check/repair variable dependencies with 
	///  - OPTIONAL check/repair variable dependenceies with query view) 
	/// 
	/// @version 7.0
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.base.application.service.IService"})]
	public interface IPreparationService : IService, ISessionBoundObject
	{

		/// <summary>
		/// Identifier of the service
		/// </summary>
		[SignatureAttribute("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess/preparation/IPreparationServiceDescription;Lcom/sap/ip/bi/bics/dataaccess/preparation/IPreparationService;>;")]
		public static readonly ServiceType SERVICE_TYPE = ServiceType.create(null, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IPreparationService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IPreparationServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(PreparationServiceDescription).TypeHandle));

		/// <summary>
		/// Creates the <code>IQueryView</code>s represented by the selectors and prepares
		/// them one by one. 
		/// </summary>
		/// <param name="selectorList"> List of the selectors representing the query views (<code>
		/// ISelectorServiceDescriptionGeneric</code>) </param>
		/// <param name="prevObject"> object on that the given selector service will depend on </param>
		/// <exception cref="IncorrectParameterException"> WHEN there is one selector == NULL </exception>
		/// <exception cref="IncorrectParameterException"> WHEN for one query view the context cannot be created </exception>
		[SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelectorServiceDescriptionGeneric;>;Ljava/lang/Object;)Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IService;>;")]
		List createAndPrepareQueryViews(List selectorList, object prevObject);

		/// <summary>
		/// Creates the <code>IQueryView</code>s represented by the selectors and
		/// prepares them one by one. 
		/// </summary>
		/// <param name="selectorList"> List of the selectors representing the query views (<code>
		/// ISelectorServiceDescriptionGeneric</code>) </param>
		/// <param name="prevObjectList"> list of objects on that the given selector service will depend on </param>
		/// <exception cref="IncorrectParameterException"> WHEN selectorList.size() != objectList.size() </exception>
		/// <exception cref="IncorrectParameterException"> WHEN there is one selector == NULL </exception>
		/// <exception cref="IncorrectParameterException"> WHEN for one query view the context cannot be created </exception>
		[SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelectorServiceDescriptionGeneric;>;Ljava/util/List<Ljava/lang/Object;>;)Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IService;>;")]
		List createAndPrepareQueryViews(List selectorList, List prevObjectList);

		/// <summary>
		/// Creates the <code>IQueryView</code>s represented by the selectors and prepares
		/// them one by one. 
		/// </summary>
		/// <param name="selectorList"> List of the selectors representing
		///          the query views (<code>ISelectorServiceDescriptionGeneric</code>) </param>
		/// <param name="prevObjectList"> list of objects on that the given selector service will depend on </param>
		/// <param name="forceInitialPreprocessorCall"> IF false the initialValues stored in the selectors are used as context or
		///        value state for processors. IF true the selectors value state is ignored and the
		///           initial value state is used as start up value state for processors. </param>
		/// <exception cref="IncorrectParameterException"> WHEN selectorList.size() != objectList.size() </exception>
		/// <exception cref="IncorrectParameterException"> WHEN there is one selector == NULL </exception>
		/// <exception cref="IncorrectParameterException"> WHEN for one query view the context cannot be created </exception>
		[SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelectorServiceDescriptionGeneric;>;Ljava/util/List<Ljava/lang/Object;>;Z)Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IService;>;")]
		List createAndPrepareQueryViews(List selectorList, List prevObjectList, bool forceInitialPreprocessorCall);

		/// <summary>
		/// Prepares the underlying query views of the given preprocessor via the given processor
		/// <seealso cref="#createAndPrepareQueryViews(ISelectorServiceDescriptionGeneric, Object)"/>
		/// </summary>
		/// <param name="ivp"> Processes that are used to prepare the underlying query views </param>
		/// <returns> true IF successful. </returns>
		/// <exception cref="IncorrectParameterException"> WHEN there some of the query views are invalid for the preparation </exception>
		bool prepareAndSubmitVariableProcessor(IVariableProcessor ivp);

		/// <summary>
		/// Prepares the query views for the result set fetch based on the selectors they are represents.
		/// <seealso cref="IDataQueryView#prepareResultSetFetch()"/>
		/// </summary>
		/// <param name="queryViews"> the query views to be prepared </param>
		/// <param name="considerVariableTimeDependency"> if true, a new selection is only prepared for the query view if the selections are not up to date </param>
		/// <exception cref="IncorrectParameterException"> WHEN there one of the query views in the parameter list is null </exception>
		/// <seealso cref="IDataQueryView#prepareResultSetFetch()"/>
		/// <seealso cref="IDataQueryView#prepareResultSetFetch()"/>
		[SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQueryView;>;Z)V")]
		void prepareResultSetFetch(List queryViews, bool considerVariableTimeDependency);

		/// <summary>
		/// This method releases the query views represented by the list of selectors and prepares them again (create)
		/// 
		/// Depending on the given list of <code>selectors</code>, the underlying query views are created, if they didn't already exist.
		/// OR
		/// the given <code>selectors</code> are also used to update the existing query view instances. 
		/// </summary>
		/// <param name="selectors"> list of <code>ISelectorServiceDescriptionGeneric</code> that referes (indirect via <code>IQueryView</code>) to own the locks on processor instances </param>
		/// <param name="prevObjectList"> list of objects on that the given selectors list will depend on <seealso cref="#createAndPrepareQueryViews(ISelectorServiceDescriptionGeneric, Object)"/>
		/// </param>
		/// <exception cref="IncorrectParameterException"> when the dimensions of both arrays are unequal. </exception>
		[SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelector;>;Ljava/util/List<Ljava/lang/Object;>;)V")]
		void releaseAndPrepareQueryViews(List selectors, List prevObjectList);


		/// <summary>
		/// This method releases the query views represented by the list of selectors and prepares them again (create)
		/// 
		/// Depending on the given list of <code>selectors</code>, the underlying query views are created, if they didn't already exist.
		/// OR
		/// the given <code>selectors</code> are also used to update the existing query view instances. 
		/// </summary>
		/// <param name="selectors"> list of <code>ISelectorServiceDescriptionGeneric</code> that referes (indirect via <code>IQueryView</code>) to own the locks on processor instances </param>
		/// <param name="prevObject"> object on that the given selector service will depend on <seealso cref="#createAndPrepareQueryViews(ISelectorServiceDescriptionGeneric, Object)"/> </param>
		[SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelector;>;Ljava/lang/Object;)V")]
		void releaseAndPrepareQueryViews(List selectors, object prevObject);
	}

}
