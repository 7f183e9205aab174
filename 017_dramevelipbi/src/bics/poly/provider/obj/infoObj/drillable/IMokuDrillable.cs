namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable
{
	/// <summary>
	/// A characteristic that can be drilled, and that also serves selection state and presentations
	/// to the provider query view.
	/// </summary>
	public interface IMokuDrillable :
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObject,
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable,
		dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic,
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport,
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport,
		dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport
	{

		/// <returns> <code>IMokuPresentation</code>  the default selection<br>
		/// presentation </returns>
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultSelectionPresentation();

		/// <returns> <code>IMokuHierarchy</code>  the currently activated hierarchy <br>
		/// of the drillable or null</returns>
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy();

		/// <returns> <code>IMokuComponentList</code>  the selections state </returns>
		dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentList getSelectionState();

		/// <returns> <code>java.utilList&lt;PolyResultAggregationType&gt;</code>  </returns>
		java.util.List newPolyAggregationTypes();

		/// <summary>
		/// Gives a new component list, separate from the list getSelectionState returns; per-file
		/// detail beyond this is not shown.
		/// </summary>
		dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentList createSelectionComponentList();
	}

}
