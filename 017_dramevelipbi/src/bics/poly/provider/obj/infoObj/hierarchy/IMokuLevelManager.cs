namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	/// <summary>
	/// Exposes levels and node types as raw java lists of IMokuLevel and IMokuNodeType.
	/// </summary>
	public interface IMokuLevelManager
	{
		java.util.List /*<? extends IMokuLevel>*/ getLevels();
		java.util.List /*<? extends IMokuNodeType>*/ getNodeTypes();
	}
}
