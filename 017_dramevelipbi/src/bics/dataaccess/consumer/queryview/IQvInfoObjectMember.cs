using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	/// <summary>
	/// Common interface for <seealso cref="IQvInfoObjectMemberResult"/> and <seealso cref="IQvInfoObjectRefinementMember"/>.
	/// </summary>
	public interface IQvInfoObjectMember : IInfoObjectMember
	{
		/// <summary>
		/// Gets the info object which this member belongs to.
		/// </summary>
		/// <returns>
		/// the info object
		/// </returns>
		new IQvInfoObject getInfoObject();
	}
}
