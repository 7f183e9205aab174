using java;
using System;

namespace dramevel.ip.bi.@base.application
{

	using Class = java.lang.Class;
	using Thread = java.lang.Thread;
	using Set = java.util.Set;

	using IClientInfo = dramevel.ip.bi.@base.service.clientinfo.IClientInfo;
	using ILocalization = dramevel.ip.bi.@base.service.localization.ILocalization;
	using ILogging = dramevel.ip.bi.@base.service.logging.ILogging;
	using ILocation = dramevel.ip.bi.@base.service.logging.ILocation;
	using IServiceManagement = dramevel.ip.bi.@base.application.service.IServiceManagement;
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using ISupportInfoWriter = dramevel.ip.bi.@base.application.service.ISupportInfoWriter;
	using IServiceInfoWriter = dramevel.ip.bi.@base.application.service.IServiceInfoWriter;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using ISessionSettings = dramevel.ip.bi.@base.service.session.ISessionSettings;
	using ISessionLocale = dramevel.ip.bi.@base.service.session.ISessionLocale;

	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;

	/// <summary>
	/// Application contract that unites service, session, settings, locale and service-management
	/// roles; an implementation must satisfy every inherited interface.
	/// </summary>
	public interface IApplication : IService, ISessionBoundObject, ISupportInfoWriter, IServiceInfoWriter, IServiceManagement, ApplicationProperties, IApplicationEnvironment, IApplicationSettings, ISessionSettings, ISessionLocale
	{

		/// <summary>
		/// Registry key that pairs the application's service description type with IApplication;
		/// lookups by this type resolve the application service.
		/// </summary>
		static readonly ServiceType SERVICE_TYPE = ServiceType.create(null, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IApplication).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IApplicationServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.impl.ApplicationServiceDescription).TypeHandle));

		/// <summary>
		/// The trace-mode values below are distinct powers of two (0, 1, 2, 4, 8), so they can be
		/// combined as bit flags, e.g. 1 | 2 = 3.
		/// </summary>
		[Obsolete]
		public const int TRACE_MODE_NONE = 0;
		[Obsolete]
		public const int TRACE_MODE_BI_TRACE = 1;
		[Obsolete]
		public const int TRACE_MODE_BI_TRACE_ADD_VALIDATION_META_DATA = 2;
		[Obsolete]
		public const int TRACE_MODE_VALIDATION_META_DATA_ONLY = 4;
		[Obsolete]
		public const int TRACE_MODE_REPLAY = 8;

		/// <summary>
		/// Element names used when writing service information.
		/// </summary>
		public const string DOM_SERVICE = "SERVICE";
		public const string DOM_SERVICES = "SERVICES";

		/// <summary>
		/// Memory status codes run from 1 to 4; zero is not one of them.
		/// </summary>
		public const int MEMORY_STATUS_BEFORE = 1;
		public const int MEMORY_STATUS_AFTER_EXTERNAL = 2;
		public const int MEMORY_STATUS_AFTER_INTERNAL = 3;
		public const int MEMORY_STATUS_NOT_ENOUGH_MEMORY = 4;

		ILogging getLogging();

		/// <summary>
		/// Returns an instance of an ILocalization class. Details see ILocalization.
		/// </summary>
		/// <returns> an instance of an ILocalization class </returns>
		[Obsolete]
		ILocalization getLocalization();

		/// <summary>
		/// Gets the service description of the application.
		/// </summary>
		/// <returns> the service description of the application </returns>
		IApplicationServiceDescription getServiceDescription();

	  /// 
	  /// <summary>
	  /// Gets all the services defined in this application. </summary>
	  /// <returns> an IServiceManagement object providing access to services
	  ///  </returns>
	  IServiceManagement getServiceManager();

		/// <summary>
		/// The methods below from here on carry no description; behavior is defined by the
		/// implementation.
		/// </summary>
		bool isProfilingActive();

		void startApplicationStep();

		/// <summary>
		/// Allow access to the client infos
		/// </summary>
		/// <returns> the IClientInfo Object </returns>
		IClientInfo getClientInfo();

	  /// 
	  /// <summary>
	  /// Gets the passport object.
	  /// </summary>
	  /// <returns>  a string representing the log ID
	  ///  </returns>
	  string getPassport();

	  /// 
	  /// <summary>
	  /// Gets the correlation object.
	  /// </summary>
	  /// <returns>  a string representing the correlation id
	  ///  </returns>
	  string getCorrelationId();

	  /// 
	  /// <summary>
	  /// Retrieves the Client name.
	  /// 
	  /// </summary>
	  /// <returns> entered Client name
	  ///  </returns>
	  string getClientName();

	  /// 
	  /// <summary>
	  /// Gets all application environment settings.
	  /// </summary>
	  /// <returns> environment settings. </returns>
	  IApplicationEnvironment getSettings();

	  /// <returns> the application service bag </returns>
	  dramevel.ip.bi.@base.application.bag.IServiceBag getServiceBag();

	  /// <returns> true, if there is a possiblity to send MESSAGE_TYPE_ERROR within service_destroy and corresponding SF_DESTROY_CALLBACKS event </returns>
	  bool hasSystemMessageAccessOnStepClose();

	  /// <returns> rs admin parameters a set of defined parameters {@link RSAdminParameter} </returns>
	  Set /* RSAdminParameter */ getRSAdminParameters();

	  /// <summary>
	  /// Gets the user object of the application.
	  /// </summary>
	  /// <returns>  the user of the application </returns>
	  IApplicationUser getUser();

	  /// <summary>
	  /// Returns this objects default logging location.
	  /// 
	  /// </summary>
	  /// <returns> Default logging location
	  ///  </returns>
	  ILocation getDefaultLoggingLocation();

	  /// <summary>
	  /// Closes an application step begun with startApplicationStep, so calls are expected in
	  /// start/end pairs.
	  /// </summary>
	  void endApplicationStep();

	  /// <summary>
	  /// Overload that takes two integers; their meaning is set by the implementation.
	  /// </summary>
	  void endApplicationStep(int i1, int i2);

	  bool isDebugMode();

	  /// <summary>
	  /// Untyped property access that remains only for compatibility.
	  /// </summary>
	  [Obsolete]
	  object getProperty(string s);

		/// <summary>
		/// Returns an integer id from the application.
		/// </summary>
		int getNewId();

		/// <summary>
		/// Starts a thread for the given class with the given argument array.
		/// </summary>
		Thread startThread(Class c, object[] oarr);

		/// <summary>
		/// Version checks take an int; client versions are checked separately from application
		/// versions.
		/// </summary>
		bool supportsVersion(int i);

		bool supportsClientVersion(int i);

		dramevel.ip.bi.@base.application.bag.IApplicationCacheBag getCacheBag();

		IApplicationController getApplicationController();

		/// <summary>
		/// The setters mirror getPassport, getCorrelationId and getClientInfo.
		/// </summary>
		void setPassport(string s);

		void setCorrelationId(string s);

		void setClientInfo(string s1, string s2, string s3);

	}
}
