namespace dramevel.ip.bi.@base.service.localization.impl
{
    using ILocalizationServiceFactory = dramevel.ip.bi.@base.service.localization.ILocalizationServiceFactory;
			using ServiceSingleton = dramevel.ip.bi.@base.service.impl.ServiceSingleton;

      /// <summary>
	  /// Factory bound to <seealso cref="DefaultLocalizationService"/> to create the service singleton and localization registry.
	  /// @since 7.3
	  /// </summary>
	  internal sealed class LocalizationServiceSingletonFactory : java.lang.Object, ServiceSingleton.Factory
	  {
		/// <summary>
		/// Default constructor
		/// </summary>
		internal LocalizationServiceSingletonFactory()
		{
		}

		/// <summary>
		/// Implements the method to create the service singleton.
		/// </summary>
		/// <returns>the created service singleton</returns>
		public ILocalizationServiceFactory create()
		{
			// Each call makes a new factory. Keeping a single instance is left to
			// ServiceSingleton.
			return new DefaultLocalizationFactory();
		}

		/// <summary>
		/// Explicit implementation of the untyped ServiceSingleton.Factory.create. It hands back
		/// the same object as the typed overload.
		/// </summary>
		object ServiceSingleton.Factory.create()
		{
			return create();
		}
	  }
}
