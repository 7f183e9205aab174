namespace dramevel.ip.bi.bics.poly.boc.sac.impl.types
{

	using SacCategory = dramevel.ip.bi.bics.poly.boc.sac.api.SacCategory;

	using java.lang;
	/// <summary>
	/// Enum for the category of a dataset available on SAC
	/// </summary>
	public sealed class ModelCategory : Enum
	{
		/// <summary>
		/// Gets the {@linkplain ModelCategory Model Category} for the given {@linkplain SacCategory}
		/// </summary>
		/// <param name="sacCategory"> </param>
		/// <returns> ModelCategory </returns>
		public static ModelCategory from(SacCategory sacCategory)
		{
			// The first category whose SacCategory is equal wins. Each category maps to a distinct
			// SacCategory, so at most one matches.
			foreach (ModelCategory modelCategory in values())
			{
				// Equals is called on the stored category, so a null argument compares as unequal
				// and does not throw here.
				if (modelCategory.getSacCategory().Equals((object)sacCategory))
				{
					return modelCategory;
				}
			}
			// A SacCategory with no model category, UNKNOWN among them, ends in an exception. The
			// string overload falls back to UNKNOWN instead.
			throw Throwable.__unmap(new IllegalArgumentException());
		}

		/// <summary>
		/// Methode to get the model category as a String.
		/// </summary>
		/// <returns> the attribute identifier as String. </returns>
		public override string ToString()
		{
			// This returns the display id, such as "Rolling Forecast", not the constant name
			// ROLLING_FORECAST. Code that needs valueOf must use the name instead.
			return this.id;
		}

		/// <summary>
		/// Gets the {@linkplain SacCategory} for the {@linkplain ModelCategory}
		/// as as String
		/// </summary>
		/// <param name="modelCategory"> </param>
		/// <returns> SacCategory </returns>
		public static SacCategory from(string modelCategory)
		{
			foreach (ModelCategory theModelCategory in values())
			{
				// The match is on the display id ignoring case, so "rolling forecast" works but
				// "ROLLING_FORECAST" does not.
				if (java.lang.String.instancehelper_equalsIgnoreCase(theModelCategory.id, modelCategory))
				{
					return theModelCategory.getSacCategory();
				}
			}
			// A null or unmatched string gives UNKNOWN instead of an exception.
			return SacCategory.UNKNOWN;
		}

		/// <param name="category"> for the Enum </param>
		private ModelCategory(string name, int ordinal, SacCategory category, string id) : base(name, ordinal)
		{
			this.category = category;
			this.id = id;
		}

		public static ModelCategory ACTUALS
		{
			get
			{
				return actuals;
			}
		}

		public static ModelCategory BUDGET
		{
			get
			{
				return budget;
			}
		}

		public static ModelCategory PLANNING
		{
			get
			{
				return planning;
			}
		}

		public static ModelCategory FORECAST
		{
			get
			{
				return forecast;
			}
		}

		public static ModelCategory ROLLING_FORECAST
		{
			get
			{
				return rollingForecast;
			}
		}

		/// <returns> ModelCategory[] </returns>
		public static ModelCategory[] values()
		{
			ModelCategory[] copy = new ModelCategory[allValues.Length];
			System2.arraycopy(allValues, 0, copy, 0, allValues.Length);
			return copy;
		}

		/// <returns> <seealso cref="category"/> </returns>
		public SacCategory getSacCategory()
		{
			return this.category;
		}

		/// <summary>
		/// List of the available Categories as enum. The first param in
		/// brackets is the Category and the second param the Name.
		/// </summary>
		static ModelCategory()
		{
			// The ordinals must follow the order of allValues. The last argument is the id that
			// ToString returns and that the string lookup compares against.
			actuals = new ModelCategory("ACTUALS", 0, SacCategory.ACTUALS, "Actuals");
			budget = new ModelCategory("BUDGET", 1, SacCategory.BUDGET, "Budget");
			planning = new ModelCategory("PLANNING", 2, SacCategory.PLANNING, "Planning");
			forecast = new ModelCategory("FORECAST", 3, SacCategory.FORECAST, "Forecast");
			rollingForecast = new ModelCategory("ROLLING_FORECAST", 4, SacCategory.ROLLING_FORECAST, "Rolling Forecast");
			allValues = new ModelCategory[]{ACTUALS, BUDGET, PLANNING, FORECAST, ROLLING_FORECAST};
		}

		public static ModelCategory valueOf(string name)
		{
			return (ModelCategory)(object)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ModelCategory).TypeHandle), name);
		}

		internal static ModelCategory actuals;

		internal static ModelCategory budget;

		internal static ModelCategory planning;

		internal static ModelCategory forecast;

		internal static ModelCategory rollingForecast;

		private static ModelCategory[] allValues;

		/// <summary>
		/// the corresponding category
		/// </summary>
		private SacCategory category;

		/// <summary>
		/// the corresponding attribute for this category
		/// </summary>
		private string id;
	}
}
