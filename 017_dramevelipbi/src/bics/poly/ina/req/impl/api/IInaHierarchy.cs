using java;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{

	using PolyNodeAlignment = dramevel.ip.bi.bics.poly.api.types.PolyNodeAlignment;

	public interface IInaHierarchy
	{

		/// <summary>
		/// -1 is the marker getInitialDrillLevel returns when no explicit drill level was chosen.
		/// </summary>
		public const int DEFAULT_DRILL_LEVEL = -1;

		/// <returns> the ID of the hierarchy / dimension </returns>
		string getId();

		/// <returns> indication whether the hierarchy navigation is set to delta mode </returns>
		bool isHierarchyNavigationDeltaMode();
		/// <returns> the chosen initial drill level of the hierarchy or {@link #DEFAULT_DRILL_LEVEL} </returns>

		int getInitialDrillLevel();

		/// <returns> the chosen node alignment of the hierarchy or {@link PolyNodeAlignment.UNDETERMINED} </returns>
		PolyNodeAlignment getNodeAlignment();

	}
}
