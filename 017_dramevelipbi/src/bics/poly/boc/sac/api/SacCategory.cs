/*
 * Models a Java-style enum of six SAC categories on top of java.lang.Enum. Each value is a static
 * singleton built with its Java name and ordinal, exposed through a property, and gathered in a
 * fixed array. values() hands out a copy of that array, while valueOf() resolves a name through
 * the Java enum lookup for this class.
 */
using System;

namespace dramevel.ip.bi.bics.poly.boc.sac.api
{
	using java;
	using ikvm.runtime;

	using ENUM = java.lang.Enum;

	/// <summary> Categories of SAC's.
	/// </summary>
	//---------------------------------------------------------------------------
	#region SacCategory enum definition

	public sealed class SacCategory : ENUM
	{
		private static readonly SacCategory actuals = new SacCategory("ACTUALS", 0);
		private static readonly SacCategory budget = new SacCategory("BUDGET", 1);
		private static readonly SacCategory planning = new SacCategory("PLANNING", 2);
		private static readonly SacCategory forecast = new SacCategory("FORECAST", 3);
		private static readonly SacCategory rollingForecast = new SacCategory("ROLLING_FORECAST", 4);
		private static readonly SacCategory unknown = new SacCategory("UNKNOWN", 5);

		/// <summary>
		/// Order here matches the ordinals 0 to 5, so values()[i] has ordinal i.
		/// </summary>
		private static readonly SacCategory[] allValues = new SacCategory[] { actuals, budget, planning, forecast, rollingForecast, unknown };

		private SacCategory(string name, int ordinal) : base(name, ordinal)
		{
		}

		public static SacCategory ACTUALS
		{
			get { return actuals; }
		}

		public static SacCategory BUDGET
		{
			get { return budget; }
		}

		public static SacCategory PLANNING
		{
			get { return planning; }
		}

		public static SacCategory FORECAST
		{
			get { return forecast; }
		}

		public static SacCategory ROLLING_FORECAST
		{
			get { return rollingForecast; }
		}

		public static SacCategory UNKNOWN
		{
			get { return unknown; }
		}

		/// <summary> Returns a copy of all categories in declaration order.
		/// </summary>
		public static SacCategory[] values()
		{
			// Cloning keeps callers from reordering or replacing entries in the shared array.
			return (SacCategory[]) allValues.Clone();
		}

		/// <summary> Returns the category with the given name.
		/// </summary>
		public static SacCategory valueOf(string name)
		{
			return (SacCategory) ENUM.valueOf(Util.getClassFromTypeHandle(typeof(SacCategory).TypeHandle), name);
		}
	}

	#endregion
}
