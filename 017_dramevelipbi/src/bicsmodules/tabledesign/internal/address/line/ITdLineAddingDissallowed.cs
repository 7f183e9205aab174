namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line
{
	/// <summary>
	/// Marks a natural line next to which no line may be added.
	/// </summary>
	public interface ITdLineAddingDissallowed
	{
	}
}
