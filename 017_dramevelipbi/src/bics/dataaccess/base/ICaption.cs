namespace dramevel.ip.bi.bics.dataaccess.@base
{
	/// <summary>
	/// The caption of a result set grid, built from the texts of its row and column headings.
	/// </summary>
	public interface ICaption
	{
	}
}
