using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.core.Configuration
{
	/// <summary>
	/// Contains settings for the dimension synchronization
	/// </summary>
	[Configuration]
	public class DimensionSyncConfiguration
	{
		/// <summary>
		/// Allow dimension synchronization to use the described property to match members. If the option is disabled, be careful as this can lead to dimensions
		/// not to be matched correctly that other wise would have been.
		/// This option enables the sync to match dimensions by their caption instead of their externalKey. Use case could be a synced model between system 1 and system 2.
		/// In system 1 the externalKey of the dimension is 'MyState' , and in system 2 the dimension would be '0_State'. In this case, they would not be matchable without this option.
		/// </summary>
		public ITypedSetting<bool> MatchDimensionsByText
		{
			// Each get creates a new setting object; the arguments are key, default, category,
			// hidden flag and level.
			get
			{
				// Defaults to off, so matching uses the external key unless the user enables text
				// matching.
				return ConfigurationGlobals.Factory.CreateConfigurationSetting(
				"MatchDimensionsByText",
				false,
				"Ao",
				true,
				ConfigurationLevel.Roaming);
			}
		}

        /// <summary>
        /// Determines if the connection restriction between dimension axes from different system should be redirected to the associated member level
        /// when performing sync links.
        /// </summary>
        public ITypedSetting<bool> AllowCrossSystemDimensionLinking
        {
            get
            {
                // Unlike its neighbours, this setting is created with the hidden flag false.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "AllowCrossSystemDimensionLinking",
                false,
                "Ao",
                false,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether the product should search for dimension sync matches in all axes of the model.
        /// </summary>
        public ITypedSetting<bool> SearchDimensionSyncMatchesInAxes
        {
            get
            {
                // Defaults to off and is created with the hidden flag true.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "SearchDimensionSyncMatchesInAxes",
                false,
                "Ao",
                true,
                ConfigurationLevel.Roaming);
            }
        }
    }
}
