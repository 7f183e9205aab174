namespace dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention {


	/**
	 * Defines the query setup hierarchy constants for a query with the ina conventions.
	 * {
	 *  "Hierarchies": {
	 *      "DefaultHierarchy": "FullyBalanced",
	 *      "FullyBalanced": [
	 *          {
	 *              "DimensionName": "Company",
	 *              "Hierarchy": "Corporate",
	 *              "InitialDrillLevel": "YearQuarterMonth",
	 *              "Levels": [
	 *                  {
	 *                      "LevelCaption": "Year",
	 *                      "LevelUniqueName": "[Time].[Calendar].[Calendar Year]"
	 *                  },
	 *                  {
	 *                      "LevelCaption": "Quarter",
	 *                      "LevelUniqueName": "[Time].[Calendar].[Calendar Quarter]"
	 *                  },
	 *                  {
	 *                      "LevelCaption": "Month",
	 *                      "LevelUniqueName": "[Time].[Calendar].[Month].Calendar Month]"
	 *                  }
	 *              ]
	 *          }
	 *      ],
	 *      "All": [
	 *          {
	 *              "DimensionName": "Company",
	 *              "Hierarchy": "Corporate",
	 *              "InitialDrillLevel": "YearQuarterMonth",
	 *              "Levels": [
	 *                  {
	 *                      "LevelCaption": "Year",
	 *                      "LevelUniqueName": "Year"
	 *                  },
	 *                  {
	 *                      "LevelCaption": "Quarter",
	 *                      "LevelUniqueName": "Quarter"
	 *                  },
	 *                  {
	 *                      "LevelCaption": "Month",
	 *                      "LevelUniqueName": "Month"
	 *                  }
	 *              ]
	 *          }
	 *      ]
	 *  }
	 * }
	 */
	public class InaConventionsQuerySetupHierarchy : java.lang.Object {
			public InaConventionsQuerySetupHierarchy(){}
	
		/// <summary>
		/// Exposed as object so callers compare against the static fields set once in the static
		/// constructor.
		/// </summary>
		public static object FULLY_BALANCED => fullyBalanced;
	
		public static object ALL => all;
	
		/// <summary>
		/// Key whose value names which of the setup lists, such as "FullyBalanced" or "All", is the
		/// default.
		/// </summary>
		public const string DEFAULT_HIERARCHY = "DefaultHierarchy";
	
		public const string HIERARCHIES = "Hierarchies";
	
		public const string LEVELS = "Levels";
	
		public const string LEVEL_CAPTION = "LevelCaption";
	
		public const string LEVEL_UNIQUE_NAME = "LevelUniqueName";
	
		/// <summary>
		/// Defined here though the example setup above carries only caption and unique name per
		/// level.
		/// </summary>
		public const string LEVEL_NAME = "LevelName";
	
		public const string DIMENSION_NAME = "DimensionName";
	
		/// <summary>
		/// The misspelled constant name is public; its value is the correctly spelled
		/// "InitialDrillLevel" key.
		/// </summary>
		public const string INTIAL_DRILL_LEVEL = "InitialDrillLevel";
	
		public const string HIERARCHY = "Hierarchy";
		/// <summary>
		/// Runs before first use of FULLY_BALANCED or ALL, so those getters never return null.
		/// </summary>
		static InaConventionsQuerySetupHierarchy() {
		fullyBalanced = "FullyBalanced";
		all = "All";
	}
	internal static object fullyBalanced;
	internal static object all;
	}
}
