using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
	/// <summary>
	/// represents a grouping attribute
	/// </summary>
	public interface IGroupingAttribute : IGroupingElement
	{
		/// <summary>
		/// Gives the name of the attribute whose values form the groups of a transient level.
		/// </summary>
		string getAttributeName();
	}
}
