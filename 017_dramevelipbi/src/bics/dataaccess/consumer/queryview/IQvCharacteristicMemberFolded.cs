namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	/// <summary>
	/// Represents a characteristic member that does not represent a single member of a characteristic, but
	/// it contains multiple ones.
	/// 
	/// @since 740
	/// 
	/// </summary>
	public interface IQvCharacteristicMemberFolded
	{
		/// <summary>
		/// Returns, how many characteristic members are represented by this overall characteristics member.
		/// 
		/// </summary>
		/// <returns> the member count, 0 or bigger. </returns>
		int getMemberCount();
	}
}
