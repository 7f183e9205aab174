namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	/// <summary>
	/// Exposes levels and node types as raw bali lists of IMokuLevel and IMokuNodeType.
	/// </summary>
	public interface IMokuLevelManager
	{
		pritatix.util.List /*<? extends IMokuLevel>*/ getLevels();
		pritatix.util.List /*<? extends IMokuNodeType>*/ getNodeTypes();
	}
}
