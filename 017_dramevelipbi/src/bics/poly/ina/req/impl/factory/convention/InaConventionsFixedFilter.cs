using System;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	/// <summary> This class defines the INA naming conventions of the fixed filter.
	/// </summary>
	//---------------------------------------------------------------------------
	#region InaConventionsFixedFilter class implementation
	
	public class InaConventionsFixedFilter:AbstractInaConventions
	{

		//---------------------------------------------------------------------------
		#region Constructors

		// No instance.
		private InaConventionsFixedFilter(String name):base(name)
		{
		}

		#endregion
		/// <summary>
		/// The name FixedFilter is passed to the base conventions. The private constructor makes
		/// this the only instance.
		/// </summary>
		private static readonly InaConventionsFixedFilter INSTANCE = new InaConventionsFixedFilter("FixedFilter");
		
		/// <summary> Obtains the singleton instance.
		/// 
		/// </summary>
		/// <returns> This returns the singleton.
		/// </returns>
		public static InaConventionsFixedFilter getInstance()
		{
			// Always the same object, so callers may compare instances by reference.
			return INSTANCE;
		}
	}
	#endregion
}
