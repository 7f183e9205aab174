using java;
using System;

namespace dramevel.ip.bi.@base.application
{
	using IServiceManagement = dramevel.ip.bi.@base.application.service.IServiceManagement;
	using IServiceBaseSetup = dramevel.ip.bi.@base.application.service.IServiceBaseSetup;
	using IPropertiesProvider = dramevel.ip.bi.@base.application.environment.IPropertiesProvider;
	using StatisticManagerBase = dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase;
	using IMasterSystemSettingsService = dramevel.ip.bi.@base.application.environment.IMasterSystemSettingsService;
	using RSAdminParameter = dramevel.ip.bi.@base.rsadmin.RSAdminParameter;

	/// <summary>
	/// Derives from {@link IApplication} and implements {@link IServiceManagement}, {@link IServiceBaseSetup}, {@link IPropertiesProvider}.
	/// 
	/// <p>
	/// Generic interface of an application. </p>
	/// </summary>
	public interface IApplicationBase : IApplication, IServiceManagement, IServiceBaseSetup, IPropertiesProvider
	{

	  /// 
	  /// @deprecated Use {@link ApplicationProperties#PROPERTY_DATA_VALIDATION} instead
	  ///  
	  [Obsolete]
	  static readonly RSAdminParameter PROPERTY_DATA_VALIDATION = ApplicationProperties.PROPERTY_DATA_VALIDATION;

	  /// <returns> the newly instantiated StatisticManager where clients can register new categories and defaults </returns>
	  StatisticManagerBase getStatisticManagerBase();

	  /// <summary>
	  /// Remote system application names are read and written by key; the setter takes the key
	  /// first, then the name.
	  /// </summary>
	  string getRemoteSystemApplicationName(string s);

	  void setRemoteSystemApplicationName(string s1, string s2);

	  /// <summary>
	  /// Liveness check on the application itself, distinct from connection liveness.
	  /// </summary>
	  bool isAlive();

	  /// 
	  /// <summary>
	  /// Activates the preparation mode for this application. While the preparation mode is active,
	  /// no RS_BW requests are forwarded. A predefined response carrying designated information
	  /// is returned.
	  /// </summary>
	  void activatePreparationMode();

	  /// 
	  /// <summary>
	  /// Deactivates the preparation mode for this application.
	  /// </summary>
	  void deactivatePreparationMode();

	  /// 
	  /// <summary>
	  /// Returns an instance of an IApplicationSettingsBase which provides read-only access
	  /// to the most important application settings. </summary>
	  /// <returns> an IApplicationSettingsBase instance </returns>
	  IApplicationEnvironmentBase getSettings();

	  /// 
	  /// <summary>
	  /// Returns an instance of an IMasterSystemSettingsService. </summary>
	  /// <returns> an instance of IMasterSystemSettingsService </returns>
	  IMasterSystemSettingsService getMasterSystemService();

	  /// 
	  /// <summary>
	  /// Returns true if and only if the application has a cached response and
	  /// if this response was not yet completely sent to the RS_OLAP_SERVER.
	  /// This method is designed to be called by the gateway after the
	  /// application has finished to find out whether this application needs to be aborted.
	  /// </summary>
	  /// <returns> true, if this application has a cached response that was not yet completely
	  ///   sent to the RS_OLAP_SERVER; false, otherwise </returns>
	  bool isInPreparationMode();

	  /// <summary>
	  /// Whether data validation is on, tied to the deprecated PROPERTY_DATA_VALIDATION parameter
	  /// above.
	  /// </summary>
	  bool isDataValidationActive();

	  /// <summary>
	  ///  For destroying the application
	  /// </summary>
	  void destroy();

		/// <summary>
		/// Sets the controller that getApplicationController returns.
		/// </summary>
		void setApplicationController(IApplicationController iac);

		/// <param name="iadc"> </param>
		void registerDestroyCallback(IApplicationDestroyCallback iadc);
	}
}
