namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line
{
	/// <summary>
	/// A tuple line made of a combination of tuple elements.
	/// </summary>
	public interface ITdTupleCombination : ITdTupleLine
	{
	}
}
