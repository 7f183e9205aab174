namespace dramevel.ip.bi.pioneer.core.ui.smartscrolling
{
	/// <summary>
	/// A model entry shown as one control of a scrolling list.
	/// </summary>
	public interface ICrModelEntry
	{
	}
}
